// The host's part that Unity plays in the real game: it loads the scenes that Scenes.cs builds and
// turns typed actions into the calls Unity would make. No game logic lives here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
	/// <summary>
	/// Scene events an animation or trigger of the loaded scene would send, by name.
	/// </summary>
	public static readonly Dictionary<string, Action> Events = new Dictionary<string, Action>();

	public static void Main(string[] args)
	{
		Start();
		string line;
		if (args.Length > 0)
		{
			foreach (string action in args)
			{
				Console.Write(Run(action));
			}
		}
		else
		{
			while ((line = Console.ReadLine()) != null)
			{
				Console.Write(Run(line));
			}
		}
	}

	/// <summary>
	/// Registers the scenes and plays the first frame of MenuNew.
	/// </summary>
	public static void Start()
	{
		Scenes.Register();
		SceneManager.LoadScene("MenuNew");
		Engine.Advance(0);
	}

	/// <summary>
	/// Runs one action and returns what it prints.
	/// </summary>
	public static string Run(string action)
	{
		string[] words = action.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
		string name = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click":
				GameObject pressed = Engine.Objects.Find(go => go.name == name && Clickable(go));
				if (pressed == null)
					return "no button " + name + "\n";
				pressed.GetComponent<Button>().onClick.Invoke();
				return "";
			case "choose":
				GameObject.Find(name).GetComponent<Dropdown>().value = int.Parse(words[2]);
				return "";
			case "hit":
			case "leave":
				GameObject.Find(name).SendMessage(words[0] == "hit" ? "OnTriggerEnter" : "OnTriggerExit", GameObject.Find(words[2]).GetComponent<Collider>());
				return "";
			case "event":
				if (!Events.ContainsKey(name))
					return "no event " + name + "\n";
				Events[name]();
				return "";
			case "wait":
				Engine.Advance(float.Parse(name, CultureInfo.InvariantCulture));
				return "";
			case "show":
				return Show();
		}
		return "unknown action " + words[0] + "\n";
	}

	static string Show()
	{
		StringBuilder screen = new StringBuilder("scene: " + SceneManager.GetActiveScene().name + "\n");
		StringBuilder buttons = new StringBuilder("buttons:");
		foreach (GameObject go in Engine.Objects)
		{
			if (!go.activeInHierarchy)
				continue;
			Text text = go.GetComponent<Text>();
			TextMesh mesh = go.GetComponent<TextMesh>();
			if (text != null && text.enabled || mesh != null)
				screen.Append(go.name + ": " + (text != null ? text.text : mesh.text).Replace("\n", "\\n") + "\n");
			if (Clickable(go))
				buttons.Append(" " + go.name);
		}
		return screen.Append(buttons).Append("\n").ToString();
	}

	/// <summary>
	/// An active, interactable button that no zero scale hides.
	/// </summary>
	static bool Clickable(GameObject go)
	{
		Button button = go.GetComponent<Button>();
		if (button == null || !go.activeInHierarchy || !button.interactable)
			return false;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			if (t.localScale.x == 0)
				return false;
		}
		return true;
	}
}
