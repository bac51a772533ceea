/*
 * Holds an identified, named item with numeric bounds, an interval, a rank and an enabled flag;
 * the constructor starts low and high at 0, limit and ceiling at 255 and the interval at 1000.
 * Sorting goes by name alone.
 */
using System;
public sealed class NamedItem : IComparable {
	int id;
	string name;
	int low;
	int high;
	int limit;
	int ceiling;
	int interval;
	int rank;
	bool enabled;
	public NamedItem() {
		SetLow(0);
		SetHigh(0);
		SetLimit(255);
		SetCeiling(255);
		SetInterval(1000);
	}
	public int Id() {
		return id;
	}
	public void SetId(int value) {
		id = value;
	}
	public string Name() {
		return name;
	}
	public void SetName(string value) {
		name = value;
	}
	public int Low() {
		return low;
	}
	public void SetLow(int value) {
		low = value;
	}
	public int High() {
		return high;
	}
	public void SetHigh(int value) {
		high = value;
	}
	public int Limit() {
		return limit;
	}
	public void SetLimit(int value) {
		limit = value;
	}
	public int Ceiling() {
		return ceiling;
	}
	public void SetCeiling(int value) {
		ceiling = value;
	}
	public int Interval() {
		return interval;
	}
	public void SetInterval(int value) {
		interval = value;
	}
	public int Rank() {
		return rank;
	}
	public void SetRank(int value) {
		rank = value;
	}
	public bool IsEnabled() {
		return enabled;
	}
	public void SetEnabled(bool value) {
		enabled = value;
	}
	public int CompareTo(object obj) {
		NamedItem other = obj as NamedItem;
		// Null or any other type compares as smaller, so such objects sort before this item.
		if(other == null) {
			return 1;
		}
		// string.Compare is culture-sensitive, and a null name sorts before any non-null name.
		return string.Compare(Name(), other.Name());
	}
}
