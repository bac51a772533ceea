/*
 * Keeps a titled, capacity-limited list of CallItem channels, and gives each channel it adds an ID
 * and a name that no other channel holds, plus a number not yet used within its call type.
 * AddChannel only builds a CallItem with a free number and a generated name. TryAddChannel checks
 * room and the single-All rule, resolves ID, name and number clashes against the list, sets the
 * owner and appends the channel. The lookup, filter, sort and remove methods all scan the same
 * protected list in order, while GetAllChannels and the type filters return new lists holding the
 * same entries.
 */
using System;
using System.Collections.Generic;

public abstract class ChannelCollection
{
    private string title;

    private int capacity;

    /// <summary>
    /// The base version ignores flag and returns a new list of every channel through
    /// GetAllChannels; because it is virtual, a subclass can give flag a meaning.
    /// </summary>
    public virtual List<CallItem> GetChannels(bool flag) { return GetAllChannels(); }

    /// <summary>
    /// Starts as an empty list; HasRoom, GetChannelCount and the list-returning methods treat null
    /// as empty, but the search, sort and remove methods assume it is set.
    /// </summary>
    protected List<CallItem> channels = new List<CallItem>();
    
    protected ChannelCollection() {}

    public string GetTitle()
    {
        return this.title;
    }

    protected void SetTitle(string value)
    {
        this.title = value;
    }

    public int GetCapacity()
    {
        return this.capacity;
    }

    protected void SetCapacity(int value)
    {
        this.capacity = value;
    }

    /// <summary>
    /// Capacity stays 0 until a subclass calls SetCapacity, so until then there is never room and
    /// TryAddChannel rejects every channel.
    /// </summary>
    public bool HasRoom()
    {
        if (this.channels != null && this.channels.Count < this.GetCapacity())
        {
            return true;
        }
        
        return false;
    }

    public int GetChannelCount()
    {
        if (channels != null)
        {
            return channels.Count;
        }
        
        return 0;
    }
    
    /// <summary>
    /// The returned channel is not put in the list; pass it to TryAddChannel, which may still
    /// change its ID, name and number. GenerateName(1) gives the first unused name from the title
    /// format, e.g. with title "Ch00" and Ch01 taken it yields Ch02.
    /// </summary>
    public virtual CallItem AddChannel(BFDX.DP015P2.BaseClass.Datas.CallTypes callType, bool ServiceActivate)
    {
        CallItem channel = new CallItem(callType);
        
        channel.SetCallType(callType);

        // The index and name are assigned only when IsPlaceholder() is false; an entry for which IsPlaceholder() is
        // true keeps its defaults.
        if (!channel.IsPlaceholder())
        {
            channel.GetNumber().SetValue(this.FindFreeIndex(callType, ServiceActivate));
            channel.Name = this.GenerateName(1);
        }
        
        return channel;
    }

    /// <summary>
    /// Returns false and leaves the list unchanged for a null channel, a full list, a second
    /// channel of call type All, or any exception thrown along the way.
    /// </summary>
    public virtual bool TryAddChannel(CallItem channel)
    {
        try
        {
            if (channel == null)
            {
                return false;
            }
            
            List <CallItem> list = this.channels;
            
            if (!this.HasRoom())
            {
                return false;
            }
            
            if (channel.GetCallType() == BFDX.DP015P2.BaseClass.Datas.CallTypes.All && this.HasAllCallType())
            {
                return false;
            }
            
            // Clashing values are replaced rather than rejected: with IDs 0 and 1 in use, a
            // channel arriving with ID 1 gets ID 2 from FindFirstFreeId.
            int id = channel.ID;

            int index = (int) channel.GetNumber();
            
            string name = channel.Name;
            
            if (this.ContainsId(id))
            {
                id = this.FindFirstFreeId();
            }

            // The replacement name is built from the resolved ID, so with title "Ch00" and ID 2
            // GenerateName starts by trying Ch02.
            if (string.IsNullOrEmpty(name) || this.ContainsName(name))
            {
                name = this.GenerateName(id);
            }
            
            // Numbers only need to be unique within one call type; with Group numbers 3 and 4 in
            // use, a Group channel asking for 3 ends up with 5.
            while (this.HasChannel(channel.GetCallType(), index))
            {
                index++;
            }
            
            // The resolved ID, number and name are written to the channel only after all checks
            // have passed, so a channel rejected above keeps its own values.
            channel.ID = id;
            
            channel.GetNumber().SetValue(index);
            
            channel.Name = name;
            
            channel.SetOwner(this);
            
            list.Add(channel);
            
            return true;
        }
        catch
        {
            
        }
        
        return false;
    }

    public int FindFirstFreeId()
    {
        // Scans upward from 0 and returns the first ID no channel holds; with IDs 0, 1 and 3 in
        // use it returns 2.
        int id;
        
        // Stops at CallItem.HighestId() even when that ID is taken, so a full ID range returns a value
        // that is still in use.
        for (id = 0; this.ContainsId(id) && id < CallItem.HighestId(); id++) ;
        
        return id;
    }

    public int FindFreeIndex(BFDX.DP015P2.BaseClass.Datas.CallTypes callType, bool ServiceActivate)
    {
        // The default call type gets number 0 and All gets the fixed all-call number, so neither
        // goes through the probe loops below.
        if (callType == default(BFDX.DP015P2.BaseClass.Datas.CallTypes))
        {
            return 0;
        }
        
        if (callType == BFDX.DP015P2.BaseClass.Datas.CallTypes.All)
        {
            return CallItem.AllCallNumber().GetValue();
        }
        
        // Search starts at index 1. count caps the probes at CallItem.MaxIndexProbes, and the last value
        // tried is returned even if it is taken.
        Bits index = new Bits(1);
        
        int count = 1;
        
        // The two loops differ only in how the index advances: StepBy(1) when ServiceActivate is set,
        // otherwise the raw value plus one.
        if (ServiceActivate)
        {
            while (this.HasChannel(callType, index.GetValue()) && count < CallItem.MaxIndexProbes)
            {
                index = index.StepBy(1);
                
                count++;
            }
        }
        else
        {
            while (this.HasChannel(callType, index.GetValue()) && count < CallItem.MaxIndexProbes)
            {
                index.SetValue(index.GetValue() + 1);
                
                count++;
            }
        }
        
        // Example without ServiceActivate: with numbers 1 and 2 taken for the type, the loop tries
        // 1, then 2, then 3, and returns 3, provided MaxIndexProbes is at least 3.
        return index.GetValue();
    }

    /// <summary>
    /// Uses the title as a .NET numeric format string and counts up from number until the formatted
    /// name is unused; a null or empty title formats the plain number, so 1 becomes "1".
    /// </summary>
    public string GenerateName(int number)
    {
        string name = number.ToString(this.GetTitle());
        
        while (this.ContainsName(name))
        {
            number++;
            
            name = number.ToString(GetTitle());
        }
        
        return name;
    }

    /// <summary>
    /// TryAddChannel uses this to refuse a second channel of call type All.
    /// </summary>
    public bool HasAllCallType()
    {
        foreach (CallItem channel in this.channels)
        {
            if (channel.GetCallType().Equals(BFDX.DP015P2.BaseClass.Datas.CallTypes.All))
            {
                return true;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Matches by ID alone across all call types, unlike HasChannel, which matches a number within
    /// one call type.
    /// </summary>
    public bool ContainsId(int id)
    {
        foreach (CallItem channel in this.channels)
        {
            if (channel.ID.Equals(id))
            {
                return true;
            }
        }
        
        return false;
    }

    public bool HasChannel(BFDX.DP015P2.BaseClass.Datas.CallTypes callType, int index)
    {
        foreach (CallItem channel in channels)
        {
            if (channel.GetCallType() != callType)
            {
                continue;
            }
            
            if (channel.GetNumber().GetValue().Equals(index))
            {
                return true;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Names are compared with string.Equals, which is ordinal and case-sensitive, so "Ch01" and
    /// "ch01" count as different names.
    /// </summary>
    public bool ContainsName(string name)
    {
        foreach (CallItem channel in this.channels)
        {
            if (channel.Name.Equals(name))
            {
                return true;
            }
        }
        
        return false;
    }

    public CallItem FindById(int id)
    {
        foreach (CallItem channel in this.channels)
        {
            if (channel.ID.Equals(id))
            {
                return channel;
            }
        }
        
        return null;
    }

    public CallItem FindByName(string name)
    {
        foreach (CallItem channel in this.channels)
        {
            if (channel.Name.Equals(name))
            {
                return channel;
            }
        }
        
        return null;
    }

    /// <summary>
    /// Matches on call type and channel number, the same test HasChannel uses, and returns the
    /// first match or null.
    /// </summary>
    public CallItem FindByTypeAndId(BFDX.DP015P2.BaseClass.Datas.CallTypes callType, int index)
    {
        foreach (CallItem channel in this.channels)
        {
            if (channel.GetCallType() != callType)
            {
                continue;
            }
            
            if (channel.GetNumber().GetValue().Equals(index))
            {
                return channel;
            }
        }
        
        return null;
    }

    /// <summary>
    /// Counts the entries for which IsPlaceholder() is true, which are the same entries RemoveEmpty takes
    /// out.
    /// </summary>
    public int CountEmpty()
    {
        int count = 0;
        
        foreach (CallItem channel in this.channels)
        {
            if (!channel.IsPlaceholder())
            {
                continue;
            }
            
            count++;
        }
        
        return count;
    }

    /// <summary>
    /// Sorts the list in place with List.Sort, which is not stable, so channels with equal names
    /// may swap places.
    /// </summary>
    public void SortByName()
    {
        List<CallItem> list = this.channels;
        
        if (list.Count > 1)
        {
            list.Sort(new NameComparer());
        }
    }

    public void SortByTypeThenName()
    {
        List<CallItem> list = this.channels;
        
        if (list.Count > 1)
        {
            list.Sort(new TypeAndNameComparer());
        }
    }

    public void RemoveChannel(CallItem channel)
    {
        if (channel == null)
        {
            return;
        }
        
        this.channels.Remove(channel);
    }

    /// <summary>
    /// The index advances only when the entry stays, because Remove shifts later entries down one
    /// place; stepping on after a removal would skip the next entry.
    /// </summary>
    public void RemoveEmpty()
    {
        int index = 0;
        
        while (index < this.channels.Count)
        {
            if (this.channels[index].IsPlaceholder())
            {
                this.channels.Remove(this.channels[index]);
            }
            else
            {
                index++;
            }
        }
    }

    /// <summary>
    /// Returns a new list, so adding to it or removing from it leaves the collection alone, but its
    /// entries are the same objects the collection holds.
    /// </summary>
    public List<CallItem> GetAllChannels()
    {
        List<CallItem> result = new List<CallItem>();
        
        if (this.channels != null)
        {
            foreach (CallItem channel in this.channels)
            {
                result.Add(channel);
            }
        }
        
        return result;
    }

    public List<CallItem> GetPrivateChannels()
    {
        List<CallItem> result = new List<CallItem>();
        
        if (this.channels != null)
        {
            foreach (CallItem channel in this.channels)
            {
                if (channel.GetCallType() != BFDX.DP015P2.BaseClass.Datas.CallTypes.Private)
                {
                    continue;
                }
                
                result.Add(channel);
            }
        }
        
        return result;
    }

    public List<CallItem> GetGroupChannels()
    {
        List<CallItem> result = new List<CallItem>();
        
        if (this.channels != null)
        {
            foreach (CallItem channel in this.channels)
            {
                if (channel.GetCallType() != BFDX.DP015P2.BaseClass.Datas.CallTypes.Group)
                {
                    continue;
                }
                
                result.Add(channel);
            }
        }
        
        return result;
    }

    /// <summary>
    /// Orders by call type in the enum's numeric order, then by name within a type; a null entry
    /// sorts before a non-null one.
    /// </summary>
    sealed class TypeAndNameComparer : System.Collections.Generic.IComparer<CallItem>
    {
        public int Compare(CallItem left, CallItem right)
        {
            if (left == null || right == null)
            {
                if (left != null && right == null)
                {
                    return 1;
                }
                
                return -1;
            }
            
            if (left.GetCallType() == right.GetCallType())
            {
                return left.Name.CompareTo(right.Name);
            }

            return left.GetCallType().CompareTo(right.GetCallType());
        }
    }

    /// <summary>
    /// Compares names with string.CompareTo, which is culture-sensitive, and puts null entries
    /// before non-null ones.
    /// </summary>
    sealed class NameComparer : System.Collections.Generic.IComparer<CallItem>
    {
        public int Compare(CallItem left, CallItem right)
        {
            if (left == null || right == null)
            {
                if (left != null && right == null)
                {
                    return 1;
                }
                
                return -1;
            }

            return left.Name.CompareTo(right.Name);
        }
    }
}
