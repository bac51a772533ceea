using System;

internal static class ArrayUtil
{
	/// <summary>
	/// Null input throws; an empty array returns default(T), null for reference types.
	/// </summary>
	internal static T FirstOrDefault<T>(T[] array)
	{
		bool flag = array == null;
		if (flag)
		{
			throw new ArgumentNullException();
		}
		bool flag2 = array.Length == 0;
		T result;
		if (flag2)
		{
			result = default(T);
		}
		else
		{
			result = array[0];
		}
		return result;
	}
}
