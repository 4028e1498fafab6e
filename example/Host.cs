// The host's part of the Unity engine: starts the game at "Menu", reads typed commands one a line and runs frames.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	public static void Main () {
		Engine.scenes = Scenes.All;
		Application.LoadLevel ("Menu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Command (line);
	}

	/// <summary>keys K1 K2 ..., wait S, hover NAME, click NAME or show.</summary>
	public static void Command (string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var rest = string.Join (" ", words.Skip (1));
		switch (words.FirstOrDefault ()) {
		case "keys":
			Input.held = words.Skip (1).Select (Enum.Parse<KeyCode>).ToHashSet ();
			break;
		case "wait":
			for (var frames = Math.Round (double.Parse (rest, CultureInfo.InvariantCulture) / Engine.step); frames > 0; frames--)
				Engine.Frame ();
			break;
		case "hover":
		case "click":
			var target = GameObject.Find (rest);
			if (target == null) {
				Console.WriteLine ($"no active object named {rest}");
				break;
			}
			// The mouse event comes in a frame of its own, as a person's click would.
			if (words[0] == "hover")
				target.SendMessage ("OnMouseEnter");
			else {
				target.SendMessage ("OnMouseDown");
				target.GetComponent<Button> ()?.onClick ();
			}
			Engine.Frame ();
			break;
		case "show":
			Console.WriteLine ($"scene {Engine.scene}");
			foreach (var o in Engine.Live)
				Console.WriteLine (Describe (o));
			break;
		case null:
			break;
		default:
			Console.WriteLine ($"unknown command {line}");
			break;
		}
	}

	static string Describe (GameObject o) {
		var p = o.transform.position;
		var line = FormattableString.Invariant ($"{o.name} [{o.tag}] x {p.x:0.##} y {p.y:0.##}");
		if (o.GetComponent<Text> () is Text text)
			line += $" text {text.text}";
		if (o.GetComponent<Image> () is Image image)
			line += FormattableString.Invariant ($" sprite {image.sprite?.name} fill {image.fillAmount:0.##}");
		if (o.GetComponent<AudioSource> () is AudioSource source)
			line += $" clip {source.playing?.name}";
		return line;
	}
}
