using BFDX.DP015P2.BaseClass.Datas;

/// <summary>
/// Holds one one-touch entry: call mode, entry ID, call type and slot.
/// </summary>
public sealed class OneTouchCallSettings
{
    CallModes callModes;
    int callType;
    OneTouchCallTypes type;
    int toneId;

    /// <summary>
    /// Defaults: no call mode, the default call entry, a group call, and the maximum text length as
    /// the slot.
    /// </summary>
    public OneTouchCallSettings()
    {
        callModes = CallModes.None;
        callType = CallItem.DefaultId();
        type = OneTouchCallTypes.GroupCall;
        toneId = TextRecord.GetMaxLength();
    }

    /// <summary>
    /// Call mode always starts as None; only SetCallMode changes it.
    /// </summary>
    public OneTouchCallSettings(int id, OneTouchCallTypes ot, int tone)
    {
        callModes = CallModes.None;
        callType = id;
        type = ot;
        toneId = tone;
    }

    public CallModes GetCallMode()
    {
        return callModes;
    }

    public void SetCallMode(CallModes call)
    {
        callModes = call;
    }

    public int GetEntryId()
    {
        return callType;
    }

    public void SetEntryId(int cid)
    {
        callType = cid;
    }

    public OneTouchCallTypes GetCallType()
    {
        return type;
    }

    public void SetCallType(OneTouchCallTypes otc)
    {
        type = otc;
    }

    public int GetSlot()
    {
        return toneId;
    }

    public void SetSlot(int gcwid)
    {
        toneId = gcwid;
    }
}
