/// <summary>
/// Holds a connection timeout in milliseconds and a verbose flag, starting at 4000 ms with verbose
/// on.
/// </summary>
public sealed class ConnectionSettings
{
	private int _TimeoutMs;

	private bool _Verbose;

	public ConnectionSettings()
	{
		Timeout(4000);
		Verbose(true);
	}

	public int Timeout()
	{
		return _TimeoutMs;
	}

	public void Timeout(int value)
	{
		_TimeoutMs = value;
	}

	public bool Verbose()
	{
		return _Verbose;
	}

	public void Verbose(bool value)
	{
		_Verbose = value;
	}
}
