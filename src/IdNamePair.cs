/*
 * Pairs an integer ID with a name; the constructor sets both once, and the setters are private, so
 * callers can read but never change them.
 */
using System.Windows.Forms;
using BFDX.DP015P2.BaseClass.Datas;

public sealed class IdNamePair
{
    private int id;

    private string name;

    public IdNamePair(int id, string name)
    {
        this.ID = id;
        this.Name = name;
    }

    public int ID
    {
        get
        {
            return this.id;
        }
        private set
        {
            this.id = value;
        }
    }

    public string Name
    {
        get
        {
            return this.name;
        }
        private set
        {
            this.name = value;
        }
    }
}
