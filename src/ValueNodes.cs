using System;

#nullable disable

/// <summary>
/// A typed holder for one value, as ValueWrapperFactory.CreateWrapper builds it. The tag is a Type
/// kept beside the value.
/// </summary>
internal abstract class ValueNode
{
	private Type tag;

	public Type GetTag()
	{
		return tag;
	}

	public void SetTag(Type value)
	{
		tag = value;
	}

	/// <summary>
	/// Each node overrides this or CloneNode; each default calls the other.
	/// </summary>
	public virtual object GetBoxedValue()
	{
		return CloneNode();
	}

	public virtual object CloneNode()
	{
		return GetBoxedValue();
	}

	/// <summary>
	/// Loads a plain value into the node.
	/// </summary>
	public abstract void Convert(object value);

	/// <summary>
	/// Copies the tag, then loads the other node's value as a plain value; returns this.
	/// </summary>
	public virtual ValueNode Convert(ValueNode source)
	{
		SetTag(source.GetTag());
		Convert(source.CloneNode());
		return this;
	}

	/// <summary>
	/// A shallow copy: the same value and tag.
	/// </summary>
	public virtual ValueNode Copy()
	{
		return (ValueNode)MemberwiseClone();
	}

	public abstract ValueKind GetKind();
}

/// <summary>
/// The kind of a node. SByteSetting.cs names the same kinds otherwise; those names are the
/// aliases below the readable ones, each equal to the kind its case casts to.
/// </summary>
internal enum ValueKind
{
	Object,
	Array,
	Text,
	IntPtr,
	UIntPtr,
	UIntSetting,
	UInt,
	Numeric,
	Long,
	DoubleSetting,
	ByteSetting,
	Byte,
	SByteSetting,
	Double,
	Float,
	Bool,
	Character,
	Enum,
	ValueType,
	// Kinds that SByteSetting rejects by name; no node here reports them.
	Boolean,
	Decimal,
	Type,
	MethodInfo,
	LanguageDescriptor,
	Hashtable,
	List,
	KeyValuePair,
	// SByteSetting's names for the kinds above.
	Int32 = Byte,
	_SByte = SByteSetting,
	Char = Enum,
	String = Bool,
	UInt8 = ByteSetting,
	UInt16 = DoubleSetting,
	UInt32 = Numeric,
	UInt64 = UInt,
	Int16 = Long,
	Int64 = UIntSetting,
	SByte = Object,
	Single = Float
}

internal static class TypeResolver
{
	/// <summary>
	/// Normalises a type before it is matched: a by-ref type gives its element type and a
	/// Nullable its underlying type.
	/// </summary>
	public static Type NormalizeType(Type type)
	{
		if (type.IsByRef)
		{
			type = type.GetElementType();
		}
		return Nullable.GetUnderlyingType(type) ?? type;
	}
}

/// <summary>
/// The base types CreateWrapper tests against.
/// </summary>
internal static class Types
{
	public static Type ObjectType = typeof(object);

	// Void is a value type that Activator cannot create, hence CreateWrapper's uninitialized path.
	public static Type VoidType = typeof(void);

	public static Type EnumType = typeof(Enum);

	/// <summary>
	/// True for an interface type: its slot keeps an object node that records the declared type.
	/// </summary>
	public static bool IsInterfaceType(Type type)
	{
		return type.IsInterface;
	}
}

internal sealed partial class EnumSetting
{
	public Enum GetValue()
	{
		return value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	/// <summary>
	/// Keeps the enum type: a number or another enum is turned into this node's enum type.
	/// </summary>
	public override void Convert(object value)
	{
		this.value = (Enum)Enum.ToObject(this.value.GetType(), value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Enum;
	}
}

internal sealed class ArrayValue : ValueNode
{
	private Array value;

	public Array GetValue()
	{
		return value;
	}

	public void SetValue(Array value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue((Array)value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Array;
	}
}

internal sealed class StringValue : ValueNode
{
	private string value;

	public string GetValue()
	{
		return value;
	}

	public void SetValue(string value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToString(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Text;
	}
}

internal sealed class IntPtrValue : ValueNode
{
	private IntPtr value;

	public IntPtr GetValue()
	{
		return value;
	}

	public void SetValue(IntPtr value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		if (value is IntPtr)
		{
			SetValue((IntPtr)value);
			return;
		}
		SetValue(new IntPtr(System.Convert.ToInt64(value)));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.IntPtr;
	}
}

internal sealed class UIntPtrValue : ValueNode
{
	private UIntPtr value;

	public UIntPtr GetValue()
	{
		return value;
	}

	public void SetValue(UIntPtr value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		if (value is UIntPtr)
		{
			SetValue((UIntPtr)value);
			return;
		}
		SetValue(new UIntPtr(System.Convert.ToUInt64(value)));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.UIntPtr;
	}
}

/// <summary>
/// Holds a ulong (CreateWrapper's ulong branch).
/// </summary>
internal sealed class UIntSetting : ValueNode
{
	private ulong value;

	public ulong GetValue()
	{
		return value;
	}

	public void SetValue(ulong value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToUInt64(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.UIntSetting;
	}
}

internal sealed class UIntValue : ValueNode
{
	private uint value;

	public uint GetValue()
	{
		return value;
	}

	public void SetValue(uint value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToUInt32(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.UInt;
	}
}

internal sealed class LongValue : ValueNode
{
	private long value;

	public long GetValue()
	{
		return value;
	}

	public void SetValue(long value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToInt64(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Long;
	}
}

/// <summary>
/// Holds an int (CreateWrapper's int branch).
/// </summary>
internal sealed class DoubleSetting : ValueNode
{
	private int value;

	public int GetValue()
	{
		return value;
	}

	public void SetValue(int value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToInt32(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.DoubleSetting;
	}
}

/// <summary>
/// Holds a short (CreateWrapper's short branch).
/// </summary>
internal sealed class ByteSetting : ValueNode
{
	private short value;

	public short GetValue()
	{
		return value;
	}

	public void SetValue(short value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToInt16(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.ByteSetting;
	}
}

internal sealed class ByteValue : ValueNode
{
	private byte value;

	public byte GetValue()
	{
		return value;
	}

	public void SetValue(byte value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToByte(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Byte;
	}
}

internal sealed class DoubleValue : ValueNode
{
	private double value;

	public double GetValue()
	{
		return value;
	}

	public void SetValue(double value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToDouble(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Double;
	}
}

internal sealed class FloatValue : ValueNode
{
	private float value;

	public float GetValue()
	{
		return value;
	}

	public void SetValue(float value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToSingle(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Float;
	}
}

internal sealed class BoolValue : ValueNode
{
	private bool value;

	public bool GetValue()
	{
		return value;
	}

	public void SetValue(bool value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToBoolean(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Bool;
	}
}

internal sealed class CharValue : ValueNode
{
	private char value;

	public char GetValue()
	{
		return value;
	}

	public void SetValue(char value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		SetValue(System.Convert.ToChar(value));
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Character;
	}
}

/// <summary>
/// Holds a boxed struct that has no node of its own; built around the value.
/// </summary>
internal sealed class ValueTypeValue : ValueNode
{
	private object value;

	public ValueTypeValue(object value)
	{
		this.value = value;
	}

	public object GetValue()
	{
		return value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void Convert(object value)
	{
		this.value = value;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.ValueType;
	}
}
