/// <summary>
/// Holds packet settings: an enabled flag, an integer mode, offset, interval and timeout, and an
/// array of long targets, each read and written through same-named method pairs. The targets array
/// is stored by reference, not copied.
/// </summary>
public sealed class PacketConfig
{
	private bool _Enabled;

	private int _Mode;

	private int _Offset;

	private int _Interval;

	private int _Timeout;

	private long[] _Targets;

	public bool Enabled()
	{
		return _Enabled;
	}

	public void Enabled(bool value)
	{
		_Enabled = value;
	}

	public int Mode()
	{
		return _Mode;
	}

	public void Mode(int value)
	{
		_Mode = value;
	}

	public int Offset()
	{
		return _Offset;
	}

	public void Offset(int value)
	{
		_Offset = value;
	}

	public int Interval()
	{
		return _Interval;
	}

	public void Interval(int value)
	{
		_Interval = value;
	}

	public int Timeout()
	{
		return _Timeout;
	}

	public void Timeout(int value)
	{
		_Timeout = value;
	}

	public long[] Targets()
	{
		return _Targets;
	}

	public void Targets(long[] value)
	{
		_Targets = value;
	}
}
