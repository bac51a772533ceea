/// <summary>
/// Holds retry settings, read and written through same-named method pairs; a new instance starts
/// disabled with zero retries and a timeout of 60.
/// </summary>
public sealed class RetryPolicy
{
	private bool _IsEnabled;

	private int _Retries;

	private int _TimeoutValue;

	public RetryPolicy()
	{
		Enabled(false);
		Retries(0);
		Timeout(60);
	}

	public bool Enabled()
	{
		return _IsEnabled;
	}

	public void Enabled(bool value)
	{
		_IsEnabled = value;
	}

	public int Retries()
	{
		return _Retries;
	}

	public void Retries(int value)
	{
		_Retries = value;
	}

	public int Timeout()
	{
		return _TimeoutValue;
	}

	public void Timeout(int value)
	{
		_TimeoutValue = value;
	}
}
