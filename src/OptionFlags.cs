/*
 * Declares six virtual capability queries (zoom, rotate, crop, scale, flip, invert), each
 * returning false until a subclass overrides it; the class holds no state.
 */
using System.Xml.Serialization;

public class OptionFlags
{
    public virtual bool SupportsZoom()
    {
        return false;
    }
    public virtual bool SupportsRotate()
    {
        return false;
    }
    public virtual bool SupportsCrop()
    {
        return false;
    }
    public virtual bool SupportsScale()
    {
        return false;
    }
    public virtual bool SupportsFlip()
    {
        return false;
    }
    public virtual bool SupportsInvert()
    {
        return false;
    }
}
