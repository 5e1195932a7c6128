// Turns typed commands into what the engine and a player would cause: time passing, keys, taps on
// NGUI widgets and EasyTouch, physics contacts, OnGUI clicks and the device's messages.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>What NGUI calls on a click: the handler the scene wires to a button.</summary>
public class Click : MonoBehaviour
{
	/// <summary>
	/// Called with no arguments by OnClick; Scenes fills it when it builds a button, or sets it
	/// right after adding Click.
	/// </summary>
	public Action handler;

	/// <summary>
	/// Host.Touch reaches this through SendMessage("OnClick"), which finds the private method by
	/// name.
	/// </summary>
	private void OnClick()
	{
		this.handler();
	}
}

public static class Host
{
	/// <summary>The active object of that name, else an inactive one of the scene.</summary>
	public static GameObject Find(string name)
	{
		// GameObject.Find skips inactive objects, so the fallback searches Engine.objects by name
		// and takes the first match there.
		return GameObject.Find(name) ?? Engine.objects.FirstOrDefault(go => go.name == name);
	}

	public static string Run(string line)
	{
		// At most four words: the fourth holds the rest of the line, spaces included, so "send
		// Player Hit a b" gives the message Hit and the argument "a b".
		string[] words = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return string.Empty;
		}
		// Everything after the command and one space, for the commands of the first switch, whose
		// argument may be a key or button name with spaces.
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length + 1) : string.Empty;
		switch (words[0])
		{
			case "wait":
				// Parsed with a dot as the decimal separator whatever the machine's culture; text
				// that is not a number throws FormatException out of Run.
				Engine.Step(float.Parse(rest, CultureInfo.InvariantCulture));
				return string.Empty;
			case "key":
				Engine.PressKey(rest);
				// key and gui run Engine.Frame right after the input; hold and unhold leave that
				// to a later wait.
				Engine.Frame();
				return string.Empty;
			case "hold":
			case "unhold":
				Engine.HoldKey(rest, words[0] == "hold");
				return string.Empty;
			case "gui":
				Engine.ClickButton(rest);
				Engine.Frame();
				return string.Empty;
			case "load":
				// A negative index means no scene of that name was registered.
				if (Engine.SceneIndex(rest) < 0)
				{
					return "no scene named " + rest;
				}
				Engine.LoadScene(Engine.SceneIndex(rest));
				return "Scene " + rest;
		}
		// Every command past this point names an object as its second word.
		GameObject a = words.Length > 1 ? Find(words[1]) : null;
		if (a == null)
		{
			return "no object named " + (words.Length > 1 ? words[1] : "(none)");
		}
		switch (words[0])
		{
			case "show":
				return Show(a);
			case "move":
				// Only x and y change; z is kept. A move with fewer than two coordinates throws
				// IndexOutOfRangeException.
				a.transform.position = new Vector3(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture), a.transform.position.z);
				return string.Empty;
			case "send":
				// The fourth word, if any, is passed as a string argument; otherwise null is
				// passed.
				a.SendMessage(words[2], words.Length > 3 ? words[3] : null);
				return string.Empty;
			case "tap":
			case "press":
			case "release":
				return Touch(a, words[0]);
			case "collide":
			case "trigger":
			case "stay":
				GameObject b = words.Length > 2 ? Find(words[2]) : null;
				if (b == null)
				{
					return "no object named " + (words.Length > 2 ? words[2] : "(none)");
				}
				// collide is passed on as "collision"; trigger and stay go through unchanged.
				return Engine.Contact(a, b, words[0] == "collide" ? "collision" : words[0]) ? string.Empty : "no contact: an object or collider is off";
		}
		return "unknown command " + words[0];
	}

	/// <summary>A press sends NGUI's OnPress(true), Unity's OnMouseDown and EasyTouch's
	/// On_TouchStart with one finger; a release OnPress(false); a tap both, then OnClick.</summary>
	private static string Touch(GameObject go, string kind)
	{
		if (!go.activeInHierarchy)
		{
			return go.name + " is not active";
		}
		// Only a collider that exists and is disabled stops the touch; an object with no collider
		// still gets the messages.
		if (go.GetComponent<Collider>() is Collider collider && !collider.enabled)
		{
			return go.name + "'s collider is off";
		}
		if (kind != "release")
		{
			go.SendMessage("OnPress", true);
			go.SendMessage("OnMouseDown");
			go.SendMessage("On_TouchStart", new Gesture { touchCount = 1, pickObject = go });
		}
		if (kind != "press")
		{
			go.SendMessage("OnPress", false);
		}
		if (kind == "tap")
		{
			go.SendMessage("OnClick");
		}
		return string.Empty;
	}

	private static string Show(GameObject go)
	{
		// Each later block appends only when the object has that component, so a bare object shows
		// just name, state, position and scale.
		string text = go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + " at " + go.transform.position + ", scale " + go.transform.localScale;
		if (go.GetComponent<Rigidbody2D>() is Rigidbody2D body)
		{
			text += ", velocity " + body.velocity;
		}
		if (go.GetComponent<Animator>() is Animator animator)
		{
			// Values are written with the invariant culture, so a float prints with a dot.
			text += ", animator " + (animator.enabled ? "on" : "off") + " triggers [" + string.Join(" ", animator.triggers) + "] values {" + string.Join(" ", animator.values.Select(v => v.Key + "=" + Convert.ToString(v.Value, CultureInfo.InvariantCulture))) + "}";
		}
		if (go.GetComponent<Renderer>() is Renderer renderer)
		{
			text += ", sortingOrder " + renderer.sortingOrder;
		}
		if (go.GetComponent<AudioSource>() is AudioSource audio)
		{
			text += ", audio " + (audio.isPlaying ? "playing" : "stopped") + (audio.mute ? " muted" : string.Empty);
		}
		if (go.GetComponent<UILabel>() is UILabel label)
		{
			text += ", label \"" + label.text + "\" " + label.color;
		}
		if (go.GetComponent<UISlider>() is UISlider slider)
		{
			text += ", slider " + slider.value.ToString(CultureInfo.InvariantCulture);
		}
		if (go.GetComponent<UIToggle>() is UIToggle toggle)
		{
			text += ", toggle " + toggle.value;
		}
		if (go.GetComponent<TweenAlpha>() is TweenAlpha tween)
		{
			text += ", alpha " + tween.value.ToString(CultureInfo.InvariantCulture);
		}
		return text;
	}
}
