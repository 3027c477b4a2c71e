// Plays the Unity engine's part: builds the Help scene, runs its frames and feeds the mouse from standard input.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Cell i sits at column i % 3 and row -(i / 3), so cell 4 is the centre (1,-1) and cell 5 is
	/// (2,-1), one step right. The piece and targetCurrent start on cell 4. New GameObjects start
	/// active, so only tutorial and right remain shown.
	/// </summary>
	public static HelpController Scene()
	{
		HelpController help = new HelpController();
		help.speed = 5;
		help.target = new Transform[9];
		for (int i = 0; i < 9; i++)
		{
			help.target[i] = new Transform();
			help.target[i].position = new Vector3(i % 3, -(i / 3), 0);
		}
		help.transform.position = help.target[4].position;
		help.targetCurrent = new Transform();
		help.targetCurrent.position = help.target[4].position;
		help.targetLetf = new Transform();
		help.targetRight = new Transform();
		help.targetUp = new Transform();
		help.targetDown = new Transform();
		help.tutorial = new GameObject("tutorial");
		help.ok = new GameObject("ok");
		help.right = new GameObject("right");
		help.up = new GameObject("up");
		help.left = new GameObject("left");
		help.down = new GameObject("down");
		help.ok.SetActive(false);
		help.up.SetActive(false);
		help.left.SetActive(false);
		help.down.SetActive(false);
		Call(help, "Start");
		return help;
	}

	// The engine calls a script's private frame methods by name.
	static void Call(HelpController help, string method)
	{
		// GetMethod returns null when no private instance method has that name, and Invoke on it
		// then throws.
		typeof(HelpController).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(help, null);
	}

	public static void Frame(HelpController help, bool pressed, bool released, float x, float y)
	{
		Input.buttonDown = pressed;
		Input.buttonUp = released;
		Input.mousePosition = new Vector3(x, y, 0);
		// Each frame runs one fixed step and then one Update. The Input fields keep their values
		// until the next Frame call.
		Call(help, "FixedUpdate");
		Call(help, "Update");
	}

	public static void Swipe(HelpController help, float x1, float y1, float x2, float y2)
	{
		Frame(help, true, false, x1, y1);
		Frame(help, false, true, x2, y2);
		// Returns only once the controller clears move, running button-free frames at the release
		// point until then.
		while (help.move)
		{
			Frame(help, false, false, x2, y2);
		}
	}

	public static void Main()
	{
		HelpController help = Scene();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "back")
			{
				help.BackOnClick();
				Console.WriteLine("loaded scene " + Application.loadedLevelName);
				continue;
			}
			// Any other line must hold four numbers, x1 y1 x2 y2, parsed in the current culture;
			// fewer fields throw.
			string[] p = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Swipe(help, float.Parse(p[0]), float.Parse(p[1]), float.Parse(p[2]), float.Parse(p[3]));
			string shown = "";
			foreach (GameObject item in new GameObject[] { help.tutorial, help.ok, help.right, help.up, help.left, help.down })
			{
				if (item.activeSelf)
				{
					shown += " " + item.name;
				}
			}
			Console.WriteLine("piece at " + help.transform.position.x + "," + help.transform.position.y + "; shown:" + shown);
		}
	}
}
