/// <summary>
/// A pair of tone settings: the sound on receive and the sound on transmit. The hosts set the
/// pair under their own names.
/// </summary>
public sealed class ChannelBuffer
{
    private int inSound;
    private int outSound;

    public int GetInSound() { return inSound; }
    public int GetOutSound() { return outSound; }
    public void SetInSound(int value) { inSound = value; }
    public void SetOutSound(int value) { outSound = value; }

    public void SetFirst(int value) { SetInSound(value); }
    public void SetSecond(int value) { SetOutSound(value); }
    public void SetFirstValue(int value) { SetInSound(value); }
    public void SetSecondValue(int value) { SetOutSound(value); }
    public void SetSize(int value) { SetInSound(value); }
    public void SetIndex(int value) { SetOutSound(value); }
}
