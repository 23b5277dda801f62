/*
 * Turns each typed line into a deferred action and runs it only once every argument has parsed, so
 * a bad line changes nothing. Read picks the command by its first word and parses the rest with
 * Number and Name, which throw FormatException for Run to print. Most input commands set the Input
 * state and then advance frames through Frames, which runs Engine.Frame and ages the first touch
 * between frames. Show prints the state of active objects, and Format writes its numbers.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The typed commands: frames at 50 a second of game time, and the input a player gives, in screen
/// pixels from the bottom left.
/// </summary>
public static class Commands
{
	/// <summary>
	/// Runs one line. A line that can't be read prints an error and is skipped.
	/// </summary>
	public static void Run (string line)
	{
		// A null separator array splits on whitespace, and RemoveEmptyEntries drops the gaps that
		// runs of spaces would leave, so a blank line gives no words and is ignored.
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		Action command;
		// Only parse errors are caught. An exception thrown while the command itself runs, such as
		// LoadLevel's ArgumentException for an unbuilt scene, is not caught here.
		try {
			command = Read(words);
		} catch (FormatException e) {
			Console.WriteLine("error: " + e.Message);
			return;
		}
		command();
	}

	static Action Read (string[] words)
	{
		switch (words[0]) {
		case "wait":
			// Seconds become frames at 50 a second: "wait 0.5" gives 0.5 × 50 = 25 frames. Frames
			// stops early if the game quits.
			int frames = (int)Math.Round(Number(words, 1) * 50f);
			return () => Frames(frames);
		case "mouse":
		case "down":
		case "up":
			// mouse, down and up share the same two-number parse. The z coordinate is 0.
			Vector3 point = new Vector3(Number(words, 1), Number(words, 2), 0f);
			return () => {
				Input.mousePosition = point;
				// The lambda captures words, so the verb is read again when the action runs.
				// "mouse" only moves the pointer, while "down" and "up" also set mouseHeld to true
				// or false before the frame in which Input sees the change.
				if (words[0] != "mouse")
					Input.mouseHeld = words[0] == "down";
				Frames(1);
			};
		case "key":
			KeyCode key = Name<KeyCode>(words, 1);
			return () => {
				// The key is held for exactly one frame and then released, so GetKeyDown is true
				// in that frame and the key is up again for the next one.
				Input.keysHeld.Add(key);
				Frames(1);
				Input.keysHeld.Remove(key);
			};
		case "touch":
			// fingerId is left at its default of 0. The touch replaces any touches already in the
			// list.
			Touch touch = new Touch { position = new Vector2(Number(words, 1), Number(words, 2)), phase = Name<TouchPhase>(words, 3) };
			return () => {
				Input.touches.Clear();
				Input.touches.Add(touch);
				Frames(1);
			};
		case "platform":
			RuntimePlatform platform = Name<RuntimePlatform>(words, 1);
			// Sets the platform without advancing a frame. The same holds for screen.
			return () => Application.platform = platform;
		case "focus":
		case "apppause":
			bool value;
			// bool.TryParse accepts "true" or "false" in any letter case. A missing or other word
			// is a FormatException.
			if (words.Length < 2 || !bool.TryParse(words[1], out value))
				throw new FormatException(words[0] + " needs true or false");
			return () => Engine.SendToAll(words[0] == "focus" ? "OnApplicationFocus" : "OnApplicationPause", value);
		case "screen":
			// The casts truncate toward zero, so "screen 800.9 480" sets a width of 800.
			int width = (int)Number(words, 1), height = (int)Number(words, 2);
			return () => {
				Screen.width = width;
				Screen.height = height;
			};
		case "show":
			// Show takes no arguments, so its method group serves directly as the action.
			return Show;
		}
		throw new FormatException("unknown command " + words[0]);
	}

	/// <summary>
	/// A touch that began or moved stays down, still, until a frame in which it ended lifts it.
	/// </summary>
	static void Frames (int count)
	{
		// Each frame is skipped once Application.hasQuit is set, so a wait cut short by a quit
		// runs no more frames.
		for (int i = 0; i < count && !Application.hasQuit; i++) {
			Engine.Frame();
			// Only the first touch is aged. Scripts see Began or Moved for one frame, then
			// Stationary, and Ended or Canceled removes the touch after the frame that saw it.
			if (Input.touchCount == 0)
				continue;
			Touch touch = Input.GetTouch(0);
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				Input.touches.Clear();
			} else {
				touch.phase = TouchPhase.Stationary;
				// Touch is a struct, so GetTouch returns a copy and the changed phase has to be
				// written back into the list.
				Input.touches[0] = touch;
			}
		}
	}

	/// <summary>
	/// A line for each active object: its name and position, and what it shows.
	/// </summary>
	static void Show ()
	{
		foreach (GameObject obj in Engine.objects) {
			// Inactive objects, including the inactive prefabs the scenes hold, are left out.
			if (!obj.activeInHierarchy)
				continue;
			Vector3 position = obj.transform.position;
			string line = obj.name + " " + Format(position.x, position.y, position.z);
			foreach (Component component in obj.components) {
				if (component is GUITexture gui) {
					Rect rect = gui.GetScreenRect();
					// An enabled GUITexture adds its texture name and screen rectangle. A disabled
					// one adds " hidden" in place of the disabled note below.
					line += gui.enabled ? " texture " + gui.texture.name + " " + Format(rect.x, rect.y, rect.width, rect.height) : " hidden";
				} else if (component is Behaviour behaviour && !behaviour.enabled) {
					line += " disabled " + component.GetType().Name;
				}
				if (component is TextMesh text)
					line += " text \"" + text.text + "\"";
				if (component is SpriteRenderer sprite)
					line += " sprite " + sprite.sprite.name;
				if (component is Animator animator) {
					// Only the names of Animator bools that are true are listed.
					foreach (string name in animator.bools.Keys) {
						if (animator.bools[name])
							line += " " + name;
					}
				}
			}
			Console.WriteLine(line);
		}
	}

	static string Format (params float[] numbers)
	{
		// "0.##" with the invariant culture keeps up to two decimals and drops trailing zeros, so
		// 1.234 and 2 print as "(1.23, 2)".
		return "(" + string.Join(", ", Array.ConvertAll(numbers, n => n.ToString("0.##", CultureInfo.InvariantCulture))) + ")";
	}

	static float Number (string[] words, int index)
	{
		float number;
		// Invariant culture means a decimal point is read as a point whatever the machine's
		// locale. A missing word and an unreadable word give the same error.
		if (index >= words.Length || !float.TryParse(words[index], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			throw new FormatException(words[0] + " needs a number");
		return number;
	}

	static T Name<T> (string[] words, int index)
	{
		if (index < words.Length) {
			// The match ignores letter case, so "space" finds KeyCode.Space. Enum.Parse is then
			// given the enum's own spelling.
			foreach (string name in Enum.GetNames(typeof(T))) {
				if (name.Equals(words[index], StringComparison.OrdinalIgnoreCase))
					return (T)Enum.Parse(typeof(T), name);
			}
		}
		// The error lists every name of the enum, aliases included.
		throw new FormatException(words[0] + " needs one of " + string.Join(", ", Enum.GetNames(typeof(T))));
	}
}
