/*
 * Stores one sbyte as a ValueNode, along with the tag the base class keeps, and fills it from
 * boxed numbers or from other nodes. Convert(object) narrows each built-in numeric type with an
 * explicit cast and leaves anything else to System.Convert.ToSByte. Convert(ValueNode) first takes
 * the other node's tag, then picks a node class by that node's kind, reads its value and narrows
 * it to sbyte. Copy gives a new node with the same value and tag.
 */
using System;

internal sealed class SByteSetting : ValueNode
{
    private sbyte value;

    public sbyte Value()
    {
        return this.value;
    }

    public void Value(sbyte value)
    {
        this.value = value;
    }

    public override object GetBoxedValue()
    {
        return this.Value();
    }

    /// <summary>
    /// The casts in the numeric branches run unchecked unless the project turns on overflow
    /// checking, so an int 300 becomes 44, whereas the ToSByte fallback throws OverflowException
    /// for an out-of-range value.
    /// </summary>
    public override void Convert(object value)
    {
        if (value is byte)
        {
            this.Value((sbyte)((byte)value));

        }
        else if (value is short)
        {
            this.Value((sbyte)((short)value));

        }
        else if (value is int)
        {
            this.Value((sbyte)((int)value));

        }
        else if (value is long)
        {
            this.Value((sbyte)((long)value));

        }
        else if (value is ushort)
        {
            this.Value((sbyte)((ushort)value));

        }
        else if (value is uint)
        {
            this.Value((sbyte)((uint)value));

        }
        else if (value is ulong)
        {
            this.Value((sbyte)((ulong)value));

        }
        else if (value is float)
        {
            this.Value((sbyte)((float)value));

        }
        else if (value is double)
        {
            this.Value((sbyte)((double)value));

        }
        else
        {
            this.Value(System.Convert.ToSByte(value));
        }
    }

    public override ValueNode Copy()
    {
        SByteSetting copy = new SByteSetting();
        
        copy.Value(this.value);
        
        // The copy takes the tag as well as the number.
        copy.SetTag(this.GetTag());
        
        return copy;
    }

    /// <summary>
    /// Reports _SByte, the kind Convert(ValueNode) matches when it reads from another SByteSetting.
    /// </summary>
    public override ValueKind GetKind()
    {
        return ValueKind._SByte;
    }

    /// <summary>
    /// Each listed kind casts the node to one node class before reading it, so a node whose class
    /// doesn't fit that cast throws InvalidCastException. The kinds grouped at the end, and any
    /// kind not listed, throw ArgumentOutOfRangeException. On success it returns this node.
    /// </summary>
    public override ValueNode Convert(ValueNode node)
    {
        // The tag is copied before the kind check, so it stays changed even when this method throws
        // for an unsupported kind.
        this.SetTag(node.GetTag());
        
        switch (node.GetKind())
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ValueKind.Int32:
                Value((SByte)((ByteValue)node).GetValue());

                break;

            case ValueKind._SByte:
                Value(((SByteSetting)node).Value());

                break;

            case ValueKind.Char:
                Value(System.Convert.ToSByte((object)((EnumSetting)node).GetValue()));

                break;

            case ValueKind.String:
                Value(System.Convert.ToSByte(((BoolValue)node).GetValue()));

                break;

            case ValueKind.UInt8:
                Value((SByte)((ByteSetting)node).GetValue());

                break;

            case ValueKind.UInt16:
                Value((SByte)((DoubleSetting)node).GetValue());

                break;

            case ValueKind.UInt32:
                Value((SByte)((NumericValue)node).GetValue());

                break;

            case ValueKind.UInt64:
                Value((SByte)((UIntValue)node).GetValue());

                break;

            case ValueKind.Int16:
                Value((SByte)((LongValue)node).GetValue());

                break;

            case ValueKind.Int64:
                Value((SByte)((UIntSetting)node).GetValue());

                break;

            case ValueKind.SByte:
                Value(System.Convert.ToSByte(((ObjectValue)node).GetValue()));

                break;

            case ValueKind.IntPtr:
                Value((SByte)(Int32)((IntPtrValue)node).GetValue());

                break;

            case ValueKind.Single:
                Value((SByte)((FloatValue)node).GetValue());

                break;

            case ValueKind.Double:
                Value((SByte)((DoubleValue)node).GetValue());

                break;

            case ValueKind.Boolean:
            case ValueKind.Decimal:
            case ValueKind.Type:
            case ValueKind.MethodInfo:
            case ValueKind.LanguageDescriptor:
            case ValueKind.Hashtable:
            case ValueKind.List:
            case ValueKind.KeyValuePair:
                throw new ArgumentOutOfRangeException();
        }
        
        return this;
    }
}
