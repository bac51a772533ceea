/*
 * Value node wrapping any object. CloneNode returns the wrapped reference itself, so Copy and
 * Convert(ValueNode) share that object instead of duplicating it.
 */
using System;
using BFDX.IO;

internal sealed class ObjectValue : ValueNode
{
	private object data;

	public object GetValue()
	{
		return data;
	}

	public void SetValue(object value)
	{
		data = value;
	}

	public override object CloneNode()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Object;
	}

	public override ValueNode Convert(ValueNode source)
	{
		// The tag is copied from the source together with its value.
		SetTag(source.GetTag());
		SetValue(source.CloneNode());
		return this;
	}

	public override ValueNode Copy()
	{
		ObjectValue copy = new ObjectValue();
		copy.SetValue(data);
		copy.SetTag(GetTag());
		return copy;
	}
}
