/// <summary>
/// Base of the records that report their kind.
/// </summary>
internal abstract class Producer
{
	public abstract ItemKind Produce();
}

/// <summary>
/// The kind a Producer reports. JobOptions returns the default kind.
/// </summary>
internal enum ItemKind
{
	Default,
	Interval
}

/// <summary>
/// One entry of a JobOptions list; no member of it is read in the source.
/// </summary>
internal sealed class JobEntry
{
}
