/*
 * An IdCom subtype that passes its constructor arguments through and adds nothing else.
 */
using Swift;
using Swift.Lib;

public class UIIdCom : IdCom
{
	public UIIdCom(string name, short capacity, short increase)
		: base(name, capacity, increase)
	{
	}
}
