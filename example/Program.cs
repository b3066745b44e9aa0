// The host's part: starts the splash scene, then plays the typed commands one a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI.CoverFlow;

/// <summary>
/// Do turns each typed command into Host input fields or a direct message, and most commands then
/// advance one or more frames with Host.Frame. Steer, tilt and editor only set input, and set, show
/// and look only report, so their effect shows on the next frame that another command plays.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		// With the invariant culture, float.Parse reads "0.5" with a dot and logged numbers print
		// with a dot on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Build looks the scene up by name in Host.scenes, so the builders must be registered
		// first.
		Scenes.Register();
		Host.Log("loading scene: splash");
		// Build makes and wakes the scene at once, but Start runs only on the first Host.Frame.
		Host.Build("splash");
		// A first argument names a file of commands to play; without one they are read from the
		// console.
		TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		string line;
		while (!Host.quit && (line = input.ReadLine()) != null)
		{
			// Runs of spaces give no empty words, so a line of only spaces is skipped and w[0] is
			// always the command.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			Host.Log("> " + line.Trim());
			Do(words);
		}
	}

	static void Frames(float seconds)
	{
		// The frame count is seconds over the 0.02 s frame, rounded: "wait 1" plays 50 frames,
		// while "wait 0.01" gives 0.5, which Math.Round takes to the even 0, so no frame plays. A
		// quit during the wait stops it at once.
		for (int i = 0; i < Math.Round(seconds / Host.frameTime) && !Host.quit; i++)
			Host.Frame();
	}

	static List<GameObject> Live()
	{
		// Objects under an inactive parent count as off screen, so buttons on hidden panels can't
		// be found.
		return Host.All().Where(g => g.activeInHierarchy).ToList();
	}

	static void Do(string[] w)
	{
		switch (w[0])
		{
			case "wait":
				Frames(float.Parse(w[1]));
				break;
			case "click":
				// The tap lasts one frame: the first GUI.Button drawn over it takes it, and
				// Host.Frame clears it after OnGUI either way.
				Event.current.mousePosition = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
				Host.tap = Event.current.mousePosition;
				Host.Frame();
				break;
			case "key":
				// Host.Frame clears the key after this frame, so GetKeyDown sees it in that frame
				// only.
				Host.key = Enum.Parse<KeyCode>(w[1]);
				Host.Frame();
				break;
			case "button":
				// The button is found by its object's name, and that same name is the message sent
				// to its target.
				UIButton button = Live().Select(g => g.GetComponent<UIButton>()).FirstOrDefault(b => b != null && b.name == w[1]);
				if (button == null)
				{
					Host.Log(w[1] + " is not on screen");
					break;
				}
				Host.Log("button " + w[1] + " pressed");
				Host.Send(button.target, w[1]);
				Host.Frame();
				break;
			case "steer":
				Host.horizontal = float.Parse(w[1]);
				Host.Log("steering " + Host.horizontal);
				break;
			case "tilt":
				Host.acceleration = new Vector3(float.Parse(w[1]), 0, 0);
				Host.Log("phone tilted " + Host.acceleration.x);
				break;
			case "editor":
				Host.editor = w[1] == "on";
				Host.Log(Host.editor ? "in the editor" : "on the device");
				break;
			case "hit":
				// The cart is the first live object that carries itemscollision.
				GameObject cart = Live().FirstOrDefault(g => g.GetComponent<itemscollision>() != null);
				if (cart == null)
				{
					Host.Log("no cart in this scene");
					break;
				}
				// The tag is always the second word and the name the third, or else the tag again:
				// "hit bomb" makes an object named and tagged bomb, and "hit bomb b1" names it b1.
				GameObject other = new GameObject(w.Length > 2 ? w[2] : w[1]) { tag = w[1] };
				Host.Log(other.name + " (" + other.tag + ") touches the cart");
				// Send skips components without OnCollisionEnter and calls a parameterless one
				// without the collision.
				foreach (Component c in cart.components)
					Host.Send(c, "OnCollisionEnter", new Collision(other));
				Host.Frame();
				break;
			case "ad":
				if (w[1] == "close")
				{
					// close does nothing when no ad is showing, so here the note in the log is the
					// only effect.
					if (!ImmersiveAds.ImmersvAdsInstance.showing)
						Host.Log("no Immersv ad is showing");
					ImmersiveAds.ImmersvAdsInstance.close();
				}
				else
				{
					// With several reward ads live, the last one in scene order answers; the skip
					// time is 0 unless a third word gives it.
					AdvrEventSystem ad = Live().Select(g => g.GetComponent<AdvrEventSystem>()).LastOrDefault(a => a != null);
					if (ad == null)
						Host.Log("no reward ad is showing");
					else
						ad.Answer(w[1], w.Length > 2 ? long.Parse(w[2]) : 0);
				}
				Host.Frame();
				break;
			case "set":
				// Named runs a second time only when the first call found the object, so a missing
				// name is logged once.
				if (Named(w[1]) != null)
					Set(Named(w[1]), w[2], w.Skip(3).ToArray());
				break;
			case "show":
				foreach (string drawn in Host.drawn)
					Host.Log("  " + drawn);
				Host.Log("panels: " + string.Join(", ", Live().Where(g => g.GetComponent<UIButton>() != null).Select(g => g.transform.parent.name).Distinct()));
				Host.Log("sound volume " + AudioListener.volume + ", skybox " + RenderSettings.skybox);
				// Settings are read from the file, so only values written by PlayerPrefs.Save
				// appear.
				Host.Log("settings: " + (File.Exists(PlayerPrefs.file) ? string.Join(" ", File.ReadAllLines(PlayerPrefs.file)) : ""));
				break;
			case "look":
				if (Named(w[1]) != null)
					Look(Named(w[1]));
				break;
			default:
				Host.Log("unknown command: " + w[0]);
				break;
		}
	}

	static GameObject Named(string name)
	{
		// Inactive objects are searched too, and with duplicate names the first one in depth-first
		// order wins.
		GameObject named = Host.All().FirstOrDefault(g => g.name == name);
		if (named == null)
			Host.Log("no object named " + name);
		return named;
	}

	static void Set(GameObject g, string member, string[] value)
	{
		foreach (Component c in g.components)
		{
			// Without flags, GetField and GetProperty find only public members, inherited ones
			// included; a field wins over a property of the same name.
			FieldInfo field = c.GetType().GetField(member);
			PropertyInfo property = c.GetType().GetProperty(member);
			Type type = field != null ? field.FieldType : property != null ? property.PropertyType : null;
			if (type == null)
				continue;
			// A Vector3 takes three words, a string joins all the remaining words, and any other
			// type converts the first word: "3" for an int member gives 3.
			object v = type == typeof(Vector3) ? new Vector3(float.Parse(value[0]), float.Parse(value[1]), float.Parse(value[2]))
				: type == typeof(string) ? string.Join(" ", value) : Convert.ChangeType(value[0], type);
			if (field != null)
				field.SetValue(c, v);
			else
				property.SetValue(c, v);
			Host.Log(g.name + " " + c.GetType().Name + "." + member + " = " + v);
			// Only the first component in order that has the member is set.
			return;
		}
		Host.Log(g.name + " has no " + member);
	}

	static void Look(GameObject g)
	{
		Host.Log(g.name + (g.activeSelf ? " active" : " inactive") + (g.activeInHierarchy ? " in the scene" : "") + ", position " + g.transform.position
			+ ", local " + g.transform.localPosition + ", angles " + g.transform.localEulerAngles);
		foreach (Component c in g.components.Where(c => !(c is Transform)))
		{
			// DeclaredOnly leaves out fields inherited from base classes, and public static fields
			// are listed along with the instance ones.
			IEnumerable<string> fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
				.Select(f => f.Name + "=" + Text(f.GetValue(c)));
			Host.Log("  " + c.GetType().Name + (c is Behaviour b && !b.enabled ? " (disabled)" : "") + ": " + string.Join(" ", fields));
		}
	}

	static string Text(object value)
	{
		if (value == null)
			return "null";
		// Strings are excluded so that they print as text rather than as characters; a list
		// holding a and b prints as [a, b], with nested lists expanded the same way.
		if (value is IEnumerable list && !(value is string))
			return "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]";
		return value.ToString();
	}
}
