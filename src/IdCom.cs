/*
 * Assigns short ids to objects by slot index. Init pushes every free id so that the lowest pops
 * first, Add pops an id and stores the object in that slot, and Remove clears the slot and returns
 * its id for reuse. Init must run before any other call.
 */
using System.Collections;
using System.Collections.Generic;
using Swift;
using Swift.Lib;

public class IdCom
{
	protected short capacity;

	protected short increase;

	protected string name = string.Empty;

	private object[] arr;

	private Stack<short> idStack;

	public IdCom(string name, short capacity, short increase)
	{
		this.name = name;
		this.capacity = capacity;
		this.increase = increase;
	}

	public void Init()
	{
		arr = new object[capacity];
		idStack = new Stack<short>((int)capacity);
		for (short i = (short)(capacity - 1); i >= 0; i -= 1)
		{
			idStack.Push(i);
		}
	}

	public void Destroy()
	{
		arr = null;
		idStack = null;
	}

	public short Add(object ob)
	{
		if (idStack.Count == 0)
		{
			TriggerCapacityFull();
		}
		short id = idStack.Pop();
		arr[id] = ob;
		return id;
	}

	public void Remove(short id)
	{
		if (id < 0 || id >= capacity)
		{
			return;
		}
		// An already empty slot is skipped, so the same id is never pushed twice.
		if (arr[id] == null)
		{
			return;
		}
		arr[id] = null;
		idStack.Push(id);
	}

	public object Get(short id)
	{
		if (id < 0 || id >= capacity)
		{
			return null;
		}
		return arr[id];
	}

	private void TriggerCapacityFull()
	{
		object[] newArr = new object[capacity + increase];
		for (short i = 0; i < capacity; i += 1)
		{
			newArr[i] = arr[i];
		}
		// New ids are pushed highest first, so with capacity 4 and increase 2, id 4 is issued
		// before id 5.
		for (short j = (short)(increase - 1); j >= 0; j -= 1)
		{
			idStack.Push((short)(j + capacity));
		}
		capacity = (short)(capacity + increase);
		arr = newArr;
	}
}
