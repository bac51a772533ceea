/*
 * Returns an array's first element, or default(T) when empty; null throws ArgumentNullException.
 */
using System;

internal static class ArrayUtil
{
	internal static T FirstOrDefault<T>(T[] array)
	{
		if (array == null)
		{
			throw new ArgumentNullException();
		}
		T result;
		if (array.Length == 0)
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
