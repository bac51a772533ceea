/*
 * Answers three permission checks, for mode, power and tone, each of which always returns true.
 */
using BFDX.DP015P2.BaseClass.Datas;

public sealed class PermissiveRules
{
    public bool IsModeAllowed()
    {
        return true;
    }
    
    public bool IsPowerAllowed()
    {
        return true;
    }
    
    public bool IsToneAllowed()
    {
        return true;
    }
}
