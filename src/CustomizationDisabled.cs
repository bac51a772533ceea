/// <summary>
/// Customization variant whose CustomizeEnable always reports false.
/// </summary>
public sealed class CustomizationDisabled : CustomizationBase
{
	public override bool CustomizeEnable => false;
}
