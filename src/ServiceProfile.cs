/// <summary>
/// Describes a service profile with name, code and description text plus five feature flags: GPS,
/// record, upend, work-alone and roam. Properties simply read and write their backing fields with
/// no validation, so null strings are accepted. The constructor sets all five flags to false, which
/// matches their default values; the strings stay null until assigned.
/// </summary>
public class ServiceProfile
{
	private string _Name;

	private string _Code;

	private string _Description;

	private bool _GPSFunction;

	private bool _RecordFunction;

	private bool _UpendFunction;

	private bool _WorkAloneFunction;

	private bool _RoamFunction;

	public string Name
	{
		get
		{
			return _Name;
		}
		set
		{
			_Name = value;
		}
	}

	public string Code
	{
		get
		{
			return _Code;
		}
		set
		{
			_Code = value;
		}
	}

	public string Description
	{
		get
		{
			return _Description;
		}
		set
		{
			_Description = value;
		}
	}

	public bool GPSFunction
	{
		get
		{
			return _GPSFunction;
		}
		set
		{
			_GPSFunction = value;
		}
	}

	public bool RecordFunction
	{
		get
		{
			return _RecordFunction;
		}
		set
		{
			_RecordFunction = value;
		}
	}

	public bool UpendFunction
	{
		get
		{
			return _UpendFunction;
		}
		set
		{
			_UpendFunction = value;
		}
	}

	public bool WorkAloneFunction
	{
		get
		{
			return _WorkAloneFunction;
		}
		set
		{
			_WorkAloneFunction = value;
		}
	}

	public bool RoamFunction
	{
		get
		{
			return _RoamFunction;
		}
		set
		{
			_RoamFunction = value;
		}
	}

	public ServiceProfile()
	{
		GPSFunction = false;
		RecordFunction = false;
		UpendFunction = false;
		WorkAloneFunction = false;
		RoamFunction = false;
	}
}
