using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps listeners by event type; a dispatch calls each listener of that type with a SELLATOEvent
/// carrying the data.
/// </summary>
public class EventDispatcher : MonoBehaviour
{
	private Dictionary<string, List<Action<SELLATOEvent>>> listeners = new Dictionary<string, List<Action<SELLATOEvent>>>();

	public void addEventListener(string type, Action<SELLATOEvent> listener)
	{
		if (!this.listeners.ContainsKey(type))
		{
			this.listeners[type] = new List<Action<SELLATOEvent>>();
		}
		this.listeners[type].Add(listener);
	}

	public void dispatchEvent(string type, object data)
	{
		if (this.listeners.ContainsKey(type))
		{
			SELLATOEvent e = new SELLATOEvent(data);
			foreach (Action<SELLATOEvent> listener in this.listeners[type].ToArray())
			{
				listener(e);
			}
		}
	}
}
