/*
 * Sets up a service profile with GPS, record, upend and work-alone all enabled.
 */
using BFDX.DP015P2;
using BFDX.IO;

public sealed class DefaultFunctionModel : ServiceProfile
{
	public DefaultFunctionModel()
	{
		base.Name = StringTable.Get(1570206042);
		base.Code = StringTable.Get(1570206986);
		base.GPSFunction = true;
		base.RecordFunction = true;
		base.UpendFunction = true;
		base.WorkAloneFunction = true;
		// Name must already be set here, because the description is formatted from it.
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, ResourceText.GetText(4618));
	}
}
