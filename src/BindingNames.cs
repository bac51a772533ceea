/*
 * Lets a list control bind to a property under a hidden name from StringTable. A property marked
 * with BindingNameAttribute gets a twin when its type carries BindingNameProvider: the provider
 * wraps the type's ordinary descriptor, whose property lists then hold each original property plus
 * an Alias named by StringTable.Get(Id). The alias reads through to the original and ignores
 * writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

/// <summary>
/// Gives a property a second name, the hidden string of the given number, by which the editors
/// bind list controls (DisplayMember, ValueMember) to it. A type takes these names through
/// BindingNameProvider.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class BindingNameAttribute : Attribute
{
    public BindingNameAttribute(int id)
    {
        Id = id;
    }

    public int Id { get; private set; }
}

/// <summary>Adds to a type's properties each BindingName they carry, as a property of that name.</summary>
public sealed class BindingNameProvider : TypeDescriptionProvider
{
    /// <summary>
    /// Chains to object's provider, so base.GetTypeDescriptor gives the type's ordinary reflected
    /// descriptor and this class only adds to its property list.
    /// </summary>
    public BindingNameProvider() : base(TypeDescriptor.GetProvider(typeof(object)))
    {
    }

    public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
    {
        return new Descriptor(base.GetTypeDescriptor(objectType, instance));
    }

    private sealed class Descriptor : CustomTypeDescriptor
    {
        public Descriptor(ICustomTypeDescriptor parent) : base(parent)
        {
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return WithNames(base.GetProperties());
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return WithNames(base.GetProperties(attributes));
        }

        private static PropertyDescriptorCollection WithNames(PropertyDescriptorCollection properties)
        {
            // The originals stay first under their own names and the aliases follow, so a marked
            // property appears twice, e.g. ID and then its hidden name.
            List<PropertyDescriptor> all = properties.Cast<PropertyDescriptor>().ToList();
            foreach (PropertyDescriptor property in properties)
            {
                // Properties without the attribute get no alias.
                BindingNameAttribute name = property.Attributes[typeof(BindingNameAttribute)] as BindingNameAttribute;
                if (name != null)
                {
                    all.Add(new Alias(StringTable.Get(name.Id), property));
                }
            }
            // The true flag makes the returned collection read-only.
            return new PropertyDescriptorCollection(all.ToArray(), true);
        }
    }

    /// <summary>A read-only second name for a property.</summary>
    internal sealed class Alias : PropertyDescriptor
    {
        private readonly PropertyDescriptor property;

        /// <summary>
        /// The alias carries no attributes of its own; only its name differs from the wrapped
        /// property.
        /// </summary>
        public Alias(string name, PropertyDescriptor property) : base(name, null)
        {
            this.property = property;
        }

        public override Type ComponentType { get { return property.ComponentType; } }
        public override bool IsReadOnly { get { return true; } }
        public override Type PropertyType { get { return property.PropertyType; } }
        public override bool CanResetValue(object component) { return false; }
        public override object GetValue(object component) { return property.GetValue(component); }
        public override void ResetValue(object component) { }
        /// <summary>
        /// A write through the alias is dropped; IsReadOnly being true tells binding not to attempt
        /// it.
        /// </summary>
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) { return false; }
    }
}
