/// <summary>
/// Holds a version number, a primary and a secondary ChannelBuffer each with its own ChannelBuffer
/// array, and an array of OneTouchCallSettings, through virtual get and set method pairs that
/// subclasses can override. Setters store the given references without copying, so arrays passed in
/// stay shared with the caller. Nothing is initialized, so references start null and the version
/// starts at 0.
/// </summary>
public class EntityBase
{
	private int _Version;

	private ChannelBuffer _Primary;

	private ChannelBuffer[] _PrimaryList;

	private ChannelBuffer _Secondary;

	private ChannelBuffer[] _SecondaryList;

	private OneTouchCallSettings[] _Handlers;

	public virtual int Version()
	{
		return _Version;
	}

	public virtual void Version(int value)
	{
		_Version = value;
	}

	public virtual ChannelBuffer Primary()
	{
		return _Primary;
	}

	public virtual void Primary(ChannelBuffer value)
	{
		_Primary = value;
	}

	public virtual ChannelBuffer[] PrimaryList()
	{
		return _PrimaryList;
	}

	public virtual void PrimaryList(ChannelBuffer[] value)
	{
		_PrimaryList = value;
	}

	public virtual ChannelBuffer Secondary()
	{
		return _Secondary;
	}

	public virtual void Secondary(ChannelBuffer value)
	{
		_Secondary = value;
	}

	public virtual ChannelBuffer[] SecondaryList()
	{
		return _SecondaryList;
	}

	public virtual void SecondaryList(ChannelBuffer[] value)
	{
		_SecondaryList = value;
	}

	public virtual OneTouchCallSettings[] Handlers()
	{
		return _Handlers;
	}

	public virtual void Handlers(OneTouchCallSettings[] value)
	{
		_Handlers = value;
	}
}
