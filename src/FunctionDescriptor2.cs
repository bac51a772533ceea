using System;

/// <summary>
/// Name and Code are set before Description, which is formatted from Name.
/// </summary>
public sealed class FunctionDescriptor2 : ServiceProfile
{
    public FunctionDescriptor2()
    {
        Name = StringTable.Get(1570206409);
        Code = StringTable.Get(1570207005);
        RecordFunction = true;
        RoamFunction = true;
        // Description reads Name, so this line must follow the assignment of Name.
        Description = String.Format(StringTable.Get(1570206027), Name, ResourceText.GetText(4615));
    }
}
