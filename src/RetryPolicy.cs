public sealed class RetryPolicy
{
	private bool _AlarmOn;

	private int _AlarmAutoRelayMode;

	private int _AlarmOnLast;

	/// <summary>
	/// Defaults to disabled, zero retries and a timeout of 60.
	/// </summary>
	public RetryPolicy()
	{
		Enabled(false);
		Retries(0);
		Timeout(60);
	}

	public bool Enabled()
	{
		return _AlarmOn;
	}

	public void Enabled(bool value)
	{
		_AlarmOn = value;
	}

	public int Retries()
	{
		return _AlarmAutoRelayMode;
	}

	public void Retries(int value)
	{
		_AlarmAutoRelayMode = value;
	}

	public int Timeout()
	{
		return _AlarmOnLast;
	}

	public void Timeout(int value)
	{
		_AlarmOnLast = value;
	}
}
