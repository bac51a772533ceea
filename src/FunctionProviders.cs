/// <summary>
/// The function presets that ProviderRegistry names and the source does not hold. They follow
/// FunctionDescriptor2: Name, Code, the functions, then Description from Name and the feature text.
/// The Names are hidden strings that are absent here and stay unset. Each Code is the two ASCII
/// characters that FunctionDescriptor decodes into the same functions (second character: '0' plus
/// GPS 1, record 2, upend 4, work alone 8; first character '1' for roam), so ParseDeviceType gives
/// the same functions whichever profile matches. The functions and feature texts are the ones
/// DeviceCatalog.GetDeviceDescription shows for the preset (4614 GPS, 4615 record, 1328 roam, 4618
/// as DefaultFunctionModel). A preset whose text names no function (4613, 4619) or that has no
/// text there ("-") sets no function, so its code is "00", the same as BytesProvider's.
/// </summary>
public sealed class ProviderOne : ServiceProfile
{
	public ProviderOne()
	{
		base.Code = "00";
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, ResourceText.GetText(4613));
	}
}

public sealed class ProviderTwo : ServiceProfile
{
	public ProviderTwo()
	{
		base.Code = "01";
		base.GPSFunction = true;
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, ResourceText.GetText(4614));
	}
}

public sealed class ProviderThree : ServiceProfile
{
	public ProviderThree()
	{
		base.Code = "02";
		base.RecordFunction = true;
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, ResourceText.GetText(4615));
	}
}

public sealed class ProviderFour : ServiceProfile
{
	public ProviderFour()
	{
		base.Code = "00";
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, ResourceText.GetText(4619));
	}
}

public sealed class ProviderFive : ServiceProfile
{
	public ProviderFive()
	{
		base.Code = "00";
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, "-");
	}
}

public sealed class ProviderSix : ServiceProfile
{
	public ProviderSix()
	{
		base.Code = "10";
		base.RoamFunction = true;
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, ResourceText.GetText(1328));
	}
}

public sealed class ProviderSeven : ServiceProfile
{
	public ProviderSeven()
	{
		base.Code = "0?";
		base.GPSFunction = true;
		base.RecordFunction = true;
		base.UpendFunction = true;
		base.WorkAloneFunction = true;
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, ResourceText.GetText(4618));
	}
}

public sealed class ProviderEight : ServiceProfile
{
	public ProviderEight()
	{
		base.Code = "00";
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, "-");
	}
}

public sealed class ProviderTwelve : ServiceProfile
{
	public ProviderTwelve()
	{
		base.Code = "00";
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, "-");
	}
}

public sealed class ProviderThirteen : ServiceProfile
{
	public ProviderThirteen()
	{
		base.Code = "00";
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, "-");
	}
}
