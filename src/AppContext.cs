/// <summary>
/// A configuration's context: the model it is for and the objects that hold its data.
/// Declared in the global namespace so that it wins over System.AppContext.
/// </summary>
public abstract class AppContext
{
}
