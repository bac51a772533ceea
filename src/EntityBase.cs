/// <summary>
/// Shared base holding version, primary and secondary channel buffers with their lists, and
/// one-touch handlers. All accessors are virtual so subclasses can redirect storage; every field
/// starts null or zero until set.
/// </summary>
public class EntityBase
{
	private int _ComputerVersionID;

	private ChannelBuffer _Infomation;

	private ChannelBuffer[] _InformationList;

	private ChannelBuffer _Setting;

	private ChannelBuffer[] _SettingList;

	private OneTouchCallSettings[] _Packages;

	public virtual int Version()
	{
		return _ComputerVersionID;
	}

	public virtual void Version(int value)
	{
		_ComputerVersionID = value;
	}

	public virtual ChannelBuffer Primary()
	{
		return _Infomation;
	}

	public virtual void Primary(ChannelBuffer value)
	{
		_Infomation = value;
	}

	public virtual ChannelBuffer[] PrimaryList()
	{
		return _InformationList;
	}

	public virtual void PrimaryList(ChannelBuffer[] value)
	{
		_InformationList = value;
	}

	public virtual ChannelBuffer Secondary()
	{
		return _Setting;
	}

	public virtual void Secondary(ChannelBuffer value)
	{
		_Setting = value;
	}

	public virtual ChannelBuffer[] SecondaryList()
	{
		return _SettingList;
	}

	public virtual void SecondaryList(ChannelBuffer[] value)
	{
		_SettingList = value;
	}

	public virtual OneTouchCallSettings[] Handlers()
	{
		return _Packages;
	}

	public virtual void Handlers(OneTouchCallSettings[] value)
	{
		_Packages = value;
	}
}
