/*
 * Holds a 16-bit unsigned number in a typed value node, which can be filled from a boxed value or
 * from another node and copied along with its tag. Both Convert overloads store through SetValue,
 * and the node-based one also takes the source's tag and returns this node.
 */
using System;

internal sealed class NumericValue : ValueNode
{
	public ushort GetValue()
	{
		return this.value;
	}

	public void SetValue(ushort value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return this.GetValue();
	}

	public override void Convert(object value)
	{
		// Unless compiled as checked, these integer casts keep the low 16 bits, so -1 becomes
		// 65535 and 70000 becomes 4464.
		if (value is short)
		{
			this.SetValue((ushort)((short)value));
			return;
		}
		if (value is int)
		{
			this.SetValue((ushort)((int)value));
			return;
		}
		if (value is long)
		{
			this.SetValue((ushort)((long)value));
			return;
		}
		if (value is uint)
		{
			this.SetValue((ushort)((uint)value));
			return;
		}
		if (value is ulong)
		{
			this.SetValue((ushort)((ulong)value));
			return;
		}
		if (value is float)
		{
			// Float and double casts drop the fraction, so 3.9 becomes 3.
			this.SetValue((ushort)((float)value));
			return;
		}
		if (value is double)
		{
			this.SetValue((ushort)((double)value));
			return;
		}
		// Other types, such as byte, bool or string, go through System.Convert, which throws on
		// out-of-range or unparsable input instead of wrapping.
		this.SetValue(System.Convert.ToUInt16(value));
	}

	public override ValueNode Copy()
	{
		NumericValue copy = new NumericValue();
		copy.SetValue(this.value);
		copy.SetTag(this.GetTag());
		return copy;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Numeric;
	}

	public override ValueNode Convert(ValueNode source)
	{
		// The tag is copied before the kind is checked, so an unsupported source still changes the
		// tag before the exception is thrown.
		this.SetTag(source.GetTag());
		switch (source.GetKind())
		{
		case ValueKind.Double:
			this.SetValue((ushort)((DoubleValue)source).GetValue());
			break;
		case ValueKind.Float:
			this.SetValue((ushort)((FloatValue)source).GetValue());
			break;
		case ValueKind.Byte:
			this.SetValue((ushort)((ByteValue)source).GetValue());
			break;
		case ValueKind.ByteSetting:
			this.SetValue((ushort)((ByteSetting)source).GetValue());
			break;
		case ValueKind.DoubleSetting:
			this.SetValue((ushort)((DoubleSetting)source).GetValue());
			break;
		case ValueKind.Long:
			this.SetValue((ushort)((LongValue)source).GetValue());
			break;
		case ValueKind.SByteSetting:
			this.SetValue((ushort)((SByteSetting)source).Value());
			break;
		case ValueKind.Numeric:
			this.SetValue(((NumericValue)source).GetValue());
			break;
		case ValueKind.UInt:
			this.SetValue((ushort)((UIntValue)source).GetValue());
			break;
		case ValueKind.UIntSetting:
			this.SetValue((ushort)((UIntSetting)source).GetValue());
			break;
		case ValueKind.IntPtr:
			this.SetValue((ushort)((IntPtrValue)source).GetValue().ToInt32());
			break;
		case ValueKind.UIntPtr:
			this.SetValue((ushort)((UIntPtrValue)source).GetValue().ToUInt32());
			break;
		case ValueKind.Bool:
			// True becomes 1 and false becomes 0.
			this.SetValue((ushort)System.Convert.ToByte(((BoolValue)source).GetValue()));
			break;
		case ValueKind.Object:
			this.SetValue(System.Convert.ToUInt16(((ObjectValue)source).GetValue()));
			break;
		case ValueKind.Enum:
			this.SetValue(System.Convert.ToUInt16(((EnumSetting)source).GetValue()));
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}

	private ushort value;
}
