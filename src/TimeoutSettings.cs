/// <summary>
/// Holds three integer settings, Timeout, RetryCount and Delay, each read and written through a
/// same-named method pair. The constructor starts them at 5000, 8 and 0, and the setters accept any
/// value.
/// </summary>
public sealed class TimeoutSettings
{
    private int timeout;

    private int retryCount;

    private int delay;

    public TimeoutSettings()
    {
        Timeout(5000);
        RetryCount(8);
        Delay(0);
    }

    public int Timeout()
    {
        return this.timeout;
    }

    public void Timeout(int value)
    {
        this.timeout = value;
    }

    public int RetryCount()
    {
        return this.retryCount;
    }

    public void RetryCount(int value)
    {
        this.retryCount = value;
    }

    public int Delay()
    {
        return this.delay;
    }

    public void Delay(int value)
    {
        this.delay = value;
    }
}
