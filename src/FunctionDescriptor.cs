using System.Text;

public sealed class FunctionDescriptor : ServiceProfile
{
	public FunctionDescriptor(byte[] data)
	{
		base.Name = StringTable.GetString(1570206057);
		base.Code = Encoding.ASCII.GetString(data);
		// Each character is an ASCII digit whose value minus '0' is a bit mask; the second
		// character holds four flags, for example '5' gives 5, setting bits 1 and 4.
		int num = (int)(data[1] - 48);
		if ((num & 1) == 1)
		{
			base.GPSFunction = true;
		}
		if ((num & 2) == 2)
		{
			base.RecordFunction = true;
		}
		if ((num & 4) == 4)
		{
			base.UpendFunction = true;
		}
		if ((num & 8) == 8)
		{
			base.WorkAloneFunction = true;
		}
		// Only bit 1 of the first character is read.
		num = (int)(data[0] - 48);
		if ((num & 1) == 1)
		{
			base.RoamFunction = true;
		}
		base.Description = ResourceText.GetString(4620);
	}
}
