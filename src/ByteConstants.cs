/// <summary>
/// Fixed byte values of the radio protocol, returned through methods. The ones named by a number
/// return the number their name spells, e.g. ValueTwentyFour gives 24.
/// </summary>
public static class ByteConstants
{
	public static byte FrameStart()
	{
		return 2;
	}

	public static byte FrameEnd()
	{
		return 3;
	}

	public static byte Ack()
	{
		return 6;
	}

	public static byte Nak()
	{
		return 21;
	}

	public static byte EndOfTransmission()
	{
		return 4;
	}

	public static byte ReadCommand()
	{
		return 82;
	}

	public static byte WriteCommand()
	{
		return 87;
	}

	public static byte ValueSixtySeven()
	{
		return 67;
	}

	public static byte DataCommand()
	{
		return 68;
	}

	public static byte ValueTwentyFour()
	{
		return 24;
	}

	public static byte ValueSeventyEight()
	{
		return 78;
	}
}
