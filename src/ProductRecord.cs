using System;

/// <summary>
/// Ordered by name only; a non-ProductRecord or null sorts before this one. A null own name throws
/// in CompareTo.
/// </summary>
public sealed class ProductRecord : IComparable
{
    private int nNumT;
    private string strNameT;
    private int nRedT;
    private int nGreenT;
    private int nBlueT;
    private int nOrderType;
    private int nColorSet;
    private decimal[] baseSet;

    public ProductRecord()
    {
        SetRank(6);
        SetTier(69);
        SetStock(70);
        SetOffset(0);
        // The default prices are a fresh array for each instance; GetPrices returns that same
        // array, so callers can change it in place.
        SetPrices(new decimal[]
        {
            2400.0m, 1060.0m, 1160.0m, 1270.0m,
            1400.0m, 1530.0m, 1670.0m, 1830.0m,
            2000.0m, 2200.0m, 2800.0m, 810.0m,
            970.0m, 885.0m, 2600.0m, 930.0m
        });
    }

    public int GetCode()
    {
        return nNumT;
    }

    public void SetCode(int nNumT)
    {
        this.nNumT = nNumT;
    }

    public string GetName()
    {
        return strNameT;
    }

    public void SetName(string strNameT)
    {
        this.strNameT = strNameT;
    }

    public int GetRank()
    {
        return nRedT;
    }

    public void SetRank(int nRedT)
    {
        this.nRedT = nRedT;
    }

    public int GetTier()
    {
        return nGreenT;
    }

    public void SetTier(int nGreenT)
    {
        this.nGreenT = nGreenT;
    }

    public int GetBatch()
    {
        return nBlueT;
    }

    public void SetBatch(int nBlueT)
    {
        this.nBlueT = nBlueT;
    }

    public int GetStock()
    {
        return nOrderType;
    }

    public void SetStock(int nOrderType)
    {
        this.nOrderType = nOrderType;
    }

    public int GetOffset()
    {
        return nColorSet;
    }

    public void SetOffset(int nColorSet)
    {
        this.nColorSet = nColorSet;
    }

    public decimal[] GetPrices()
    {
        return baseSet;
    }

    public void SetPrices(decimal[] baseSet)
    {
        this.baseSet = baseSet;
    }

    public int CompareTo(Object target)
    {
        ProductRecord targetT = target as ProductRecord;
        if (targetT == null)
            return 1;

        return GetName().CompareTo(targetT.GetName());
    }
}
