/// <summary>Checks a text read from the radio before it is shown.</summary>
static class TextValidator
{
    /// <summary>True when the text holds no control characters and no erased (0xFFFF) or undecodable characters.</summary>
    public static bool IsValid(string text)
    {
        if (text == null)
        {
            return false;
        }
        foreach (char c in text)
        {
            if (char.IsControl(c) || c == '\uFFFF' || c == '\uFFFD')
            {
                return false;
            }
        }
        return true;
    }
}
