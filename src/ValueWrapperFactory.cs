/*
 * Chooses and fills a ValueNode subclass for a value and its declared type, and defines two small
 * settings classes. CreateWrapper returns an existing ValueNode as it is. Otherwise it normalizes
 * the type and tests it against a fixed list of types in order, taking the first match. Enums and
 * other value types are built directly from the value and returned early; every other node gets
 * Convert(value) at the end when value is not null. ChannelOptions2 holds retries, priority and a
 * label set in its constructor, and FunctionProfile presets a ServiceProfile's name, code,
 * description and four function flags.
 */
using global::System;
using global::System.Runtime.Serialization;

#nullable disable

internal static class ValueWrapperFactory
{
	/// <summary>
	/// True for an exact match or a subclass. For sealed types such as int this is plain equality,
	/// while any array type such as int[] matches Array.
	/// </summary>
	private static bool IsTypeOf<T>(global::System.Type type)
	{
		global::System.Type baseType = typeof(T);
		return type == baseType || type.IsSubclassOf(baseType);
	}

	public static ValueNode CreateWrapper(object value, global::System.Type type)
	{
		ValueNode node = null;
		ValueNode existing = value as ValueNode;
		if (existing != null)
		{
			return existing;
		}
		// With no declared type, the runtime type is used. If the value is null as well, a bare
		// ObjectValue is returned with nothing to convert.
		if (type == null)
		{
			if (value == null)
			{
				return new ObjectValue();
			}
			type = value.GetType();
		}
		type = TypeResolver.NormalizeType(type);
		if (type == Types.ObjectType)
		{
			node = new ObjectValue();
			// When the declared type is object but the value is something more specific, the
			// runtime type is kept as a tag.
			if (value != null && value.GetType() != Types.ObjectType)
			{
				node.SetTag(value.GetType());
			}
		}
		else if (IsTypeOf<global::System.Array>(type))
		{
			node = new ArrayValue();
		}
		else if (IsTypeOf<string>(type))
		{
			node = new StringValue();
		}
		else if (IsTypeOf<global::System.IntPtr>(type))
		{
			node = new IntPtrValue();
		}
		else if (IsTypeOf<global::System.UIntPtr>(type))
		{
			node = new UIntPtrValue();
		}
		else if (IsTypeOf<ulong>(type))
		{
			node = new UIntSetting();
		}
		else if (IsTypeOf<uint>(type))
		{
			node = new UIntValue();
		}
		else if (IsTypeOf<ushort>(type))
		{
			node = new NumericValue();
		}
		else if (IsTypeOf<long>(type))
		{
			node = new LongValue();
		}
		else if (IsTypeOf<int>(type))
		{
			node = new DoubleSetting();
		}
		else if (IsTypeOf<short>(type))
		{
			node = new ByteSetting();
		}
		else if (IsTypeOf<byte>(type))
		{
			node = new ByteValue();
		}
		else if (IsTypeOf<sbyte>(type))
		{
			node = new SByteSetting();
		}
		else if (IsTypeOf<double>(type))
		{
			node = new DoubleValue();
		}
		else if (IsTypeOf<float>(type))
		{
			node = new FloatValue();
		}
		else if (IsTypeOf<bool>(type))
		{
			node = new BoolValue();
		}
		else if (IsTypeOf<char>(type))
		{
			node = new CharValue();
		}
		else if (Types.IsInterfaceType(type))
		{
			// An interface type is kept as the tag, and the node still gets Convert below.
			ObjectValue objectValue = new ObjectValue();
			objectValue.SetTag(type);
			node = objectValue;
		}
		else
		{
			if (IsTypeOf<global::System.Enum>(type))
			{
				// A null value gives the enum's default instance. Otherwise the value is converted
				// with Enum.ToObject, except when type is Types.EnumType and the value is already an
				// Enum.
				global::System.Enum enumValue = ((value != null) ? ((type == Types.EnumType && value is global::System.Enum) ? ((global::System.Enum)value) : ((global::System.Enum)global::System.Enum.ToObject(type, value))) : ((global::System.Enum)global::System.Activator.CreateInstance(type)));
				node = new EnumSetting(enumValue);
				return node;
			}
			if (IsTypeOf<global::System.ValueType>(type))
			{
				if (value == null)
				{
					// Types.VoidType is created without running a constructor. Other value types use
					// their default instance.
					object instance = ((type == Types.VoidType) ? global::System.Runtime.Serialization.FormatterServices.GetSafeUninitializedObject(Types.VoidType) : global::System.Activator.CreateInstance(type));
					node = new ValueTypeValue(instance);
				}
				else
				{
					if (value.GetType() != type)
					{
						// A failed conversion is ignored, and the original value is wrapped
						// unchanged.
						try
						{
							value = global::System.Convert.ChangeType(value, type);
						}
						catch
						{
						}
					}
					node = new ValueTypeValue(value);
				}
				return node;
			}
			node = new ObjectValue();
		}
		// Reached only by the branches that did not return early.
		if (value != null)
		{
			node.Convert(value);
		}
		return node;
	}
}
public class ChannelOptions2
{
	private int retries;

	private short priority;

	private string label;

	public ChannelOptions2()
	{
		SetLabel(StringTable.Get(1570205702));
	}

	public int GetRetries()
	{
		return retries;
	}

	public void SetRetries(int value)
	{
		retries = value;
	}

	public short GetPriority()
	{
		return priority;
	}

	public void SetPriority(short value)
	{
		priority = value;
	}

	public string GetLabel()
	{
		return label;
	}

	public void SetLabel(string value)
	{
		label = value;
	}
}
public sealed class FunctionProfile : ServiceProfile
{
	public FunctionProfile()
	{
		base.Name = StringTable.Get(1570206427);
		base.Code = StringTable.Get(1570206996);
		base.RecordFunction = true;
		base.GPSFunction = true;
		base.UpendFunction = true;
		base.RoamFunction = true;
		base.Description = string.Format(StringTable.Get(1570206027), base.Name, ResourceText.GetText(4621));
	}
}
