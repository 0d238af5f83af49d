// The host's part at run time: each typed command is delivered to the scene's objects, then frames run.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Every command that reaches the end of Run advances one frame of this length, while wait
	/// advances as many frames as it is given.
	/// </summary>
	public const float FrameTime = 1f / 60f;

	// an object's name, then "/Child" steps
	public static GameObject Find (string path)
	{
		// Walks a path step by step, as in "Line Anchor1/Mute1": the first step is looked up among
		// all objects by name, and each later step among the current object's direct children. A
		// missing step yields null.
		string[] steps = path.Split('/');
		GameObject go = GameObject.Find(steps[0]);
		for (int i = 1; go != null && i < steps.Length; i++)
		{
			Transform child = go.transform.FindChild(steps[i]);
			go = child == null ? null : child.gameObject;
		}
		return go;
	}

	// runs one command and the frames after it; returns what it prints, or null
	public static string Run (string line)
	{
		// Splits "drag 0.5 Panel" into the command drag, the rest "0.5 Panel", the leading number
		// 0.5 and the path Panel; for "mouse 10 20" the path text 20 is parsed as y instead.
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1] : "";
		string[] pair = rest.Split(new[] { ' ' }, 2);
		string path = pair.Length > 1 ? pair[1] : "";
		float number, y;
		bool numbered = float.TryParse(pair[0], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		string output = null;
		Action input = null;
		// Only drag and slide name their object after the number; every other command takes the
		// whole rest as the object's path.
		GameObject go = Find(words[0] == "drag" || words[0] == "slide" ? path : rest);
		switch (words[0])
		{
			case "":
				return null;
			case "press":
				if (go == null)
					return "not found: " + rest;
				Collider collider = go.GetComponent<Collider>();
				if (collider == null || !collider.enabled)
					return rest + " takes no press";
				// The press is handed to the frame as press down, release, then click, each sent
				// to every component of the object.
				input = () => {
					go.SendMessage("OnPress", true);
					go.SendMessage("OnPress", false);
					go.SendMessage("OnClick");
				};
				break;
			case "drag":
				if (!numbered)
					return "not a number: " + pair[0];
				if (go == null)
					return "not found: " + path;
				input = () => go.SendMessage("OnDrag", new Vector2(0f, number));
				break;
			case "slide":
				if (!numbered)
					return "not a number: " + pair[0];
				if (go == null || go.GetComponent<UISlider>() == null)
					return "no slider: " + path;
				input = () => go.GetComponent<UISlider>().value = number;
				break;
			case "mouse":
				if (!numbered || !float.TryParse(path, NumberStyles.Float, CultureInfo.InvariantCulture, out y))
					return "not a point: " + rest;
				// Mouse and key commands only set input state, then fall through to one frame with
				// no input delegate.
				Input.mousePosition = new Vector3(number, y, 0f);
				break;
			case "key":
				KeyCode key;
				if (!Enum.TryParse(rest, out key))
					return "unknown key: " + rest;
				Input.heldKey = key;
				break;
			case "note":
				int n = 1;
				// Takes the lowest unused number: with Note1 and Note2 present, Note3 is made and
				// printed.
				while (GameObject.Find("Note" + n) != null)
					n++;
				new GameObject("Note" + n, typeof(UISprite), typeof(DinamicObjectStart));
				output = "Note" + n;
				break;
			case "wait":
				int frames;
				if (!int.TryParse(rest, out frames))
					return "not a number: " + rest;
				// Wait returns here, so it skips the extra frame at the end of Run.
				for (int i = 0; i < frames; i++)
					Player.Frame(FrameTime);
				return null;
			case "show":
				if (go == null)
					return "not found: " + rest;
				input = () => output = Show(go, rest);
				break;
			default:
				return "unknown command: " + words[0];
		}
		Player.Frame(FrameTime, input);
		// Clearing after the frame means a key command holds its key for exactly that one frame.
		Input.heldKey = KeyCode.None;
		return output;
	}

	// each component's type and its public values, as an inspector shows them
	static string Show (GameObject go, string path)
	{
		StringBuilder text = new StringBuilder(path);
		foreach (Component c in go.GetComponents<Component>())
		{
			text.Append("\n  " + c.GetType().Name + ":");
			foreach (MemberInfo member in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
			{
				// Leaves out the members every component shares, such as name and transform, and
				// those hidden from the inspector; methods pass through and are skipped below.
				if (member.DeclaringType == typeof(Component) || member.DeclaringType == typeof(UnityEngine.Object) || member.IsDefined(typeof(HideInInspector)))
					continue;
				if (member is FieldInfo)
					text.Append(" " + member.Name + "=" + Format(((FieldInfo)member).GetValue(c)));
				else if (member is PropertyInfo)
					text.Append(" " + member.Name + "=" + Format(((PropertyInfo)member).GetValue(c)));
			}
		}
		return text.ToString();
	}

	static string Format (object value)
	{
		if (value == null)
			return "null";
		if (value is UnityEngine.Object)
			return ((UnityEngine.Object)value).name;
		// Arrays and lists print their items in brackets through this same method, strings
		// excepted; two empty slots give "[null, null]".
		if (value is IEnumerable && !(value is string))
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
