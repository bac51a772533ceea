/*
 * Holds one one-touch call entry as four plain values (call mode, entry ID, call type and slot),
 * read and written through get/set pairs with no checks. The parameterless constructor sets the
 * defaults: CallModes.None, CallItem.DefaultId(), GroupCall, and TextRecord.GetMaxLength() as the
 * slot.
 */
using BFDX.DP015P2.BaseClass.Datas;

public sealed class OneTouchCallSettings
{
    CallModes callMode;
    int entryId;
    OneTouchCallTypes type;
    int slot;

    public OneTouchCallSettings()
    {
        callMode = CallModes.None;
        entryId = CallItem.DefaultId();
        type = OneTouchCallTypes.GroupCall;
        slot = TextRecord.GetMaxLength();
    }

    /// <summary>
    /// The tone argument becomes the slot; call mode starts as None in both constructors.
    /// </summary>
    public OneTouchCallSettings(int id, OneTouchCallTypes ot, int tone)
    {
        callMode = CallModes.None;
        entryId = id;
        type = ot;
        slot = tone;
    }

    public CallModes GetCallMode()
    {
        return callMode;
    }

    public void SetCallMode(CallModes call)
    {
        callMode = call;
    }

    public int GetEntryId()
    {
        return entryId;
    }

    public void SetEntryId(int id)
    {
        entryId = id;
    }

    public OneTouchCallTypes GetCallType()
    {
        return type;
    }

    public void SetCallType(OneTouchCallTypes value)
    {
        type = value;
    }

    public int GetSlot()
    {
        return slot;
    }

    public void SetSlot(int value)
    {
        slot = value;
    }
}
