/// <summary>
/// Fixed byte values returned through methods; each returns the number its name spells, e.g.
/// ValueEightyTwo gives 82.
/// </summary>
public static class ByteConstants
{
	public static byte ValueTwo()
	{
		return 2;
	}

	public static byte ValueThree()
	{
		return 3;
	}

	public static byte ValueSix()
	{
		return 6;
	}

	public static byte ValueTwentyOne()
	{
		return 21;
	}

	public static byte ValueFour()
	{
		return 4;
	}

	public static byte ValueEightyTwo()
	{
		return 82;
	}

	public static byte ValueEightySeven()
	{
		return 87;
	}

	public static byte ValueSixtySeven()
	{
		return 67;
	}

	public static byte ValueSixtyEight()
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
