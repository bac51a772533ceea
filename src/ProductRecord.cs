/*
 * Mutable product record built from getter and setter pairs. The constructor fills rank, tier,
 * stock, offset and a sixteen-entry price table with fixed values, and records sort by name.
 */
using System;

public sealed class ProductRecord : IComparable
{
    private int code;
    private string name;
    private int rank;
    private int tier;
    private int batch;
    private int stock;
    private int offset;
    private decimal[] prices;

    /// <summary>
    /// Code, name and batch keep their defaults of 0, null and 0 until they are set.
    /// </summary>
    public ProductRecord()
    {
        SetRank(6);
        SetTier(69);
        SetStock(70);
        SetOffset(0);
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
        return code;
    }

    public void SetCode(int value)
    {
        this.code = value;
    }

    public string GetName()
    {
        return name;
    }

    public void SetName(string value)
    {
        this.name = value;
    }

    public int GetRank()
    {
        return rank;
    }

    public void SetRank(int value)
    {
        this.rank = value;
    }

    public int GetTier()
    {
        return tier;
    }

    public void SetTier(int value)
    {
        this.tier = value;
    }

    public int GetBatch()
    {
        return batch;
    }

    public void SetBatch(int value)
    {
        this.batch = value;
    }

    public int GetStock()
    {
        return stock;
    }

    public void SetStock(int value)
    {
        this.stock = value;
    }

    public int GetOffset()
    {
        return offset;
    }

    public void SetOffset(int value)
    {
        this.offset = value;
    }

    /// <summary>
    /// Returns the stored array itself, so changes made through it alter this record.
    /// </summary>
    public decimal[] GetPrices()
    {
        return prices;
    }

    public void SetPrices(decimal[] value)
    {
        this.prices = value;
    }

    /// <summary>
    /// Orders by name using string.CompareTo, which is culture-sensitive. Anything that is not a
    /// ProductRecord, including null, counts as smaller and returns 1. This record's own name must
    /// not be null, or the call throws.
    /// </summary>
    public int CompareTo(Object target)
    {
        ProductRecord targetT = target as ProductRecord;
        if (targetT == null)
            return 1;

        return GetName().CompareTo(targetT.GetName());
    }
}
