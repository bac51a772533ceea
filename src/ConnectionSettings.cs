public sealed class ConnectionSettings
{
	private int _ProlongTime;

	private bool _WriteIdCodeToTraceTag;

	/// <summary>
	/// Starts with a timeout of 4000 and verbose output on.
	/// </summary>
	public ConnectionSettings()
	{
		Timeout(4000);
		Verbose(true);
	}

	public int Timeout()
	{
		return _ProlongTime;
	}

	public void Timeout(int value)
	{
		_ProlongTime = value;
	}

	public bool Verbose()
	{
		return _WriteIdCodeToTraceTag;
	}

	public void Verbose(bool value)
	{
		_WriteIdCodeToTraceTag = value;
	}
}
