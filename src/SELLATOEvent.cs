/// <summary>
/// The event a listener of EventDispatcher gets; _data is what was dispatched.
/// </summary>
public class SELLATOEvent
{
	public object _data;

	public SELLATOEvent(object data)
	{
		this._data = data;
	}
}
