/// <summary>
/// Holds fifteen shared ServiceProfile instances as public static fields, each created during the
/// class's static initialization before any field is first read, then reached by field name.
/// Fourteen come from parameterless constructors of distinct classes; BytesProvider is a
/// FunctionDescriptor built from a two-byte array. The fields are writable, so reassigning one
/// changes the instance every later reader gets.
/// </summary>
internal sealed class ProviderRegistry
{
	public static ServiceProfile Provider01 = new ProviderOne();

	public static ServiceProfile Provider02 = new ProviderTwo();

	public static ServiceProfile Provider03 = new ProviderThree();

	public static ServiceProfile Provider04 = new ProviderFour();

	public static ServiceProfile Provider05 = new ProviderFive();

	public static ServiceProfile Provider06 = new ProviderSix();

	public static ServiceProfile Provider07 = new ProviderSeven();

	public static ServiceProfile Provider08 = new ProviderEight();

	public static ServiceProfile Provider09 = new ProviderNine();

	public static ServiceProfile Provider10 = new FunctionDescriptor2();

	public static ServiceProfile Provider11 = new FunctionProfile();

	public static ServiceProfile Provider12 = new ProviderTwelve();

	public static ServiceProfile Provider13 = new ProviderThirteen();

	public static ServiceProfile Provider14 = new DefaultFunctionModel();

	public static ServiceProfile BytesProvider = new FunctionDescriptor(new byte[]
	{
		48,
		48
	});
}
