/*
 * Keeps a list of integers capped by a settable capacity, alongside plain delay, timeout and tag
 * settings. Values enter through Add2, which drops them when the list is full or already holds
 * them; the indexer, Remove and Clear2 act on the list directly.
 */
using BFDX.IO;
using System;
using System.Collections.Generic;
public sealed class BoundedIntList {
	int capacity;
	int delay;
	int timeout;
	string tag;
	List<int> list;
	public BoundedIntList(int capacity) {
		SetCapacity(capacity);
		SetDelay(0);
		SetTimeout(120);
		SetTag(string.Empty.PadRight(32, 'F'));
		// intialize empty list
		IList = new List<int>();
		// The list starts with one element, so Count is 1 and a capacity of 1 or less leaves no
		// room from the start.
		IList.Add(Defaults.FirstId());
	}
	public int Capacity() {
		return capacity;
	}
	public void SetCapacity(int value) {
		capacity = value;
	}
	public int Delay() {
		return delay;
	}
	public void SetDelay(int value) {
		delay = value;
	}
	public int Timeout() {
		return timeout;
	}
	public void SetTimeout(int value) {
		timeout = value;
	}
	public string Tag() {
		return tag;
	}
	public void SetTag(string value) {
		tag = value;
	}
	public int Count() {
		return IList.Count;
	}
	List<int> IList {
		get {
			return list;
		}
		set {
			list = value;
		}
	}
	internal int this[int index] {
		get {
			return IList[index];
		}
		set {
			IList[index] = value;
		}
	}
	internal bool HasRoom() {
		// check if the list can take another value
		if(IList != null && IList.Count < Capacity()) {
			return true;
		}
		return false;
	}

	public void Add2(int value) {
		// add the value if there is room and it isn't in the list yet
		if(HasRoom()) {
			if(!IList.Contains(value)) {
				IList.Add(value);
			}
		}
	}
	public bool Contains(int value) {
		for(var i = 0;i < IList.Count;i++) {
			if(IList[i] == value) {
				return true;
			}
		}
		return false;
	}
	public bool Remove(int value) {
		// Returns false when the value is absent; only the first match is removed.
		return IList.Remove(value);
	}
	public void Clear2() {
		IList.Clear();
	}
}
