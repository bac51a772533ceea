/*
 * Wraps an Enum value as a ValueNode, and the constructor refuses a null value with
 * ArgumentException.
 */
using System;
using System.Windows.Forms;

internal sealed partial class EnumSetting : ValueNode
{
    private Enum value;

    public EnumSetting(Enum value)
    {
        if (value == null)
        {
            throw new ArgumentException();
        }
        
        this.value = value;
    }
}
