/*
 * Keeps a capacity-limited list of Alarm entries on top of CollectionBase, and gives each entry it
 * adds an ID and a name that no other entry holds. TryAddEntry checks room, replaces a clashing ID
 * with the lowest free one, and fills in or replaces the name using the number format given to the
 * constructor. It then sets the owner and appends the entry. The other methods search, copy, sort
 * or remove within the same inner list.
 */
using System.Collections;

public sealed class ChannelEntryList : System.Collections.CollectionBase
{
    private string nameFormat;

    private int capacity;

    private int startNumber;

    public ChannelEntryList(string nameFormat, int capacity, int startNumber)
    {
        this.nameFormat = nameFormat;
        this.capacity = capacity;
        this.startNumber = startNumber;
        
        this.InnerList.Clear();
    }

    public bool HasCapacity()
    {
        if (this.InnerList != null && this.InnerList.Count < this.capacity)
        {
            return true;
        }
        
        return false;
    }

    internal int GetStartNumber()
    {
        return this.startNumber;
    }

    /// <summary>
    /// Returns false for a full list or for any exception, including one from a null entry. Example
    /// with format "00": an entry whose ID 0 clashes, with IDs 0 and 1 taken, gets ID 2 and, if it
    /// has no name, the name "03" from the ID plus one.
    /// </summary>
    public bool TryAddEntry(Alarm entry)
    {
        try
        {
            if (HasCapacity())
            {
                int id = entry.ID;
                string name = entry.Name;
                
                if (ContainsId(id))
                {
                    for (id = 0; id < capacity && ContainsId(id); id++)
                    {
                        
                    }
                }
                
                if (string.IsNullOrEmpty(name))
                {
                    name = (id + 1).ToString(nameFormat);
                }
                
                if (ContainsName(name))
                {
                    // Tries the names for 1 up to capacity in order, and keeps the last one tried
                    // if all of them are taken.
                    for (int number = 1; number <= capacity; number++)
                    {
                        name = number.ToString(nameFormat);
                        
                        if (ContainsName(name) == false)
                        {
                            break;
                        }
                    }
                }
                entry.ID = id;
                
                entry.Name = name;
                
                entry.SetOwner(this);
                
                InnerList.Add(entry);
                return true;
            }
        }
        catch
        {
            
        }

        return false;
    }

    public bool ContainsName(string name)
    {
        foreach (Alarm entry in InnerList)
        {
            if (entry.Name.Equals(name))
            {
                return true;
            }
        }
        
        return false;
    }

    public bool ContainsId(int id)
    {
        foreach (Alarm entry in InnerList)
        {
            if (entry.ID.Equals(id))
            {
                return true;
            }
        }
        
        return false;
    }

    public Alarm FindByName(string name)
    {
        foreach (Alarm entry in InnerList)
        {
            if (!entry.Name.Equals(name))
            {
                continue;
            }
            return entry;
        }
        
        return null;
    }

    public Alarm FindById(int id)
    {
        foreach (Alarm entry in InnerList)
        {
            if (!entry.ID.Equals(id))
            {
                continue;
            }
            return entry;
        }
        
        return null;
    }

    public System.Collections.Generic.List<Alarm> ToList()
    {
        System.Collections.Generic.List<Alarm> result = new System.Collections.Generic.List<Alarm>();

        foreach (Alarm entry in InnerList)
        {
            result.Add(entry);
        }

        return result;
    }

    /// <summary>
    /// Uses ArrayList.Sort with the default comparer, so the order comes from how Alarm entries
    /// compare with each other.
    /// </summary>
    public void SortItems()
    {
        if (Count > 1)
        {
            InnerList.Sort();
        }
    }

    public void RemoveItem(Alarm entry)
    {
        this.InnerList.Remove(entry);
    }
}
