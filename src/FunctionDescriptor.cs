/*
 * Builds a service profile from ASCII bytes, keeping the whole array as its code text and reading
 * two of its characters as flag digits.
 */
using System.Text;

public sealed class FunctionDescriptor : ServiceProfile
{
	public FunctionDescriptor(byte[] data)
	{
		base.Name = StringTable.GetString(1570206057);
		base.Code = Encoding.ASCII.GetString(data);
		// Subtracting '0' turns a digit character into a bit mask: '5' gives 5, which sets the GPS
		// and Upend flags.
		int mask = data[1] - 48;
		if ((mask & 1) == 1)
		{
			base.GPSFunction = true;
		}
		if ((mask & 2) == 2)
		{
			base.RecordFunction = true;
		}
		if ((mask & 4) == 4)
		{
			base.UpendFunction = true;
		}
		if ((mask & 8) == 8)
		{
			base.WorkAloneFunction = true;
		}
		mask = data[0] - 48;
		if ((mask & 1) == 1)
		{
			base.RoamFunction = true;
		}
		base.Description = ResourceText.GetString(4620);
	}
}
