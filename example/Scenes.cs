// The scenes the scripts load, built in code as the engine's editor would hold them; art and sound are blank named placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Keys are the exact names that Application.LoadLevel and the menu scripts pass. Engine.Load
	/// looks a name up here and builds nothing for a name that is missing. Each value creates its
	/// scene's objects from scratch, so it should run only after Load has cleared the previous
	/// scene.
	/// </summary>
	public static readonly Dictionary<string, Action> All = new () {
		["Menu"] = MainMenu, ["options"] = Options, ["Mini game 1"] = MiniGame1, ["Mini game 2"] = MiniGame2,
	};

	static void MainMenu () {
		// Tagged "sound" so that scripts and tests can find this one source by tag. Every menu
		// button below gets this same object to play its clips on.
		var sound = Obj ("sound", "sound", 0, 0, new AudioSource ());
		var menu = Part ("Menu", 0, 0, new Menu ());
		var buttons = new (string, Action)[] { ("Start", menu.B_Start), ("Start2", menu.B_Start2), ("Titre", menu.B_Titre), ("Exit", menu.B_Exit) };
		// Buttons stack downward 10 apart: Start at y 20, Start2 at 10, Titre at 0 and Exit at
		// -10. Their 8-high boxes never overlap at that spacing.
		for (int i = 0; i < buttons.Length; i++)
			Obj (buttons[i].Item1, 0, 20 - 10 * i, Box (30, 8), new Button { onClick = buttons[i].Item2 },
				new ButtomSound { navedenie = new AudioClip ("navedenie"), najatie = new AudioClip ("najatie"), Soun = sound });
	}

	static void Options () {
		var menu = Part ("Menu", 0, 0, new Menu ());
		// The four characters stand in a row at x -30, -10, 10 and 30, with a picker button 20
		// below each one. selectCharacters gets their objects through its fields.
		var pick = Part ("selectCharacters", 0, 20, new selectCharacters {
			Trump = Obj ("Trump", -30, 0), Putin = Obj ("Putin", -10, 0), Gold_Trump = Obj ("Gold_Trump", 10, 0), DartWader = Obj ("DartWader", 30, 0),
		});
		Clickable ("char1", -30, -20, pick.button_char1);
		Clickable ("char2", -10, -20, pick.button_char2);
		Clickable ("char3", 10, -20, pick.button_char3);
		Clickable ("char4", 30, -20, pick.button_char4);
		Clickable ("Back", 0, -40, menu.B_Back);
	}

	static void MiniGame1 () {
		var sound = Obj ("sound", "sound", 0, 0, new AudioSource ());
		var kill = new AudioClip ("kill");
		var tele1 = new Sprite ("tele1");
		// The gameplay script receives all four racers through its fields. Only Trump starts
		// active, and the other three begin hidden.
		var game = Part ("GameplayEditor", 0, 0, new GameplayEditor {
			DeadMenu = Obj ("DeadMenu", 0, 40),
			count_b_text1 = Part ("count_b_text1", -60, 90, new Text ()),
			count_b_text2 = Part ("count_b_text2", 60, 90, new Text ()),
			timer_slider = Part ("timer_slider", 0, 90, new Image ()),
			icon_televisor = Part ("icon_televisor", -90, 90, new Image { sprite = tele1 }),
			tele1 = tele1, tele2 = new Sprite ("tele2"), tele3 = new Sprite ("tele3"), tele4 = new Sprite ("tele4"),
			winlose = Part ("winlose", 0, 40, new Image ()), win = new Sprite ("win"), lose = new Sprite ("lose"),
			Trump = Racer ("Trump", sound), Putin = Hidden (Racer ("Putin", sound)), Gold_Trump = Hidden (Racer ("Gold_Trump", sound)), DartWader = Hidden (Racer ("DartWader", sound)),
			// Tickets appear in the band x1..x2 at height y, above the players' reach.
			x1 = -60, x2 = 60, y = 50,
			billet = Prefab ("Билет", "Billet", Box (4, 4), new BilletSettings { speed = -20, kill = kill }),
			s_billet = Prefab ("s_billet", "S_Bilet", Box (4, 4), new BilletSettings { speed = -20, kill = kill }),
			safit = Trap ("safit"), stend = Trap ("stend"), slitok = Trap ("slitok"), goliy = Trap ("goliy"), moneyMeshok = Trap ("moneyMeshok"),
		});
		// The rival stands at x 20 on the same ground line as the racers. It gets its own hidden
		// birds sign and the shared sound object.
		Player ("Clinton", 20, new HClintonSettings { birds = Hidden (Obj ("birds", 20, 10)), udar = new AudioClip ("udar"), Soun = sound });
		Clickable ("Restart", -20, 30, game.B_Restart);
		Clickable ("Back", 20, 30, game.B_Back);
		// DestroyBil and Dead are 400-wide, 4-high floors at y -20. A 4x4 falling piece overlaps
		// them once its centre is less than 4 above them, that is, below y -16.
		Obj ("DestroyBil", "DestroyBil", 0, -20, Box (400, 4));
		Obj ("Dead", "Dead", 0, -20, Box (400, 4));
	}

	static void MiniGame2 () {
		var sound = Obj ("sound", "sound", 0, 0, new AudioSource ());
		// The two kicked-ticket prefabs differ only in zel_or_sin, and every kicker gets both.
		GameObject sin = Kicked ("sin_bil", false), zel = Kicked ("zel_bil", true);
		var tele1 = new Sprite ("tele1");
		var game = Part ("Gameplay2", 0, 0, new Gameplay2 {
			hp1 = Obj ("hp1", -90, 90), hp2 = Obj ("hp2", -80, 90), hp3 = Obj ("hp3", -70, 90), hp4 = Obj ("hp4", -60, 90),
			tray_score = Part ("tray_score", 60, 90, new Text ()),
			deadCanvas = Obj ("deadCanvas", 0, 40),
			endT = Part ("endT", 0, 40, new Text ()),
			icon_televisor = Part ("icon_televisor", 0, 90, new Image { sprite = tele1 }),
			tele1 = tele1, tele2 = new Sprite ("tele2"), tele3 = new Sprite ("tele3"), tele4 = new Sprite ("tele4"),
			vikidivanie = new AudioClip ("vikidivanie"), Soun = sound,
			Trump = Kicker ("Trump", sin, zel), Putin = Hidden (Kicker ("Putin", sin, zel)), Gold_Trump = Hidden (Kicker ("Gold_Trump", sin, zel)), DartWader = Hidden (Kicker ("DartWader", sin, zel)),
			green_bil = Drop ("green_bil", "zel"), blue_bil = Drop ("blue_bil", "sin"),
			m1 = Drop ("m1"), m2 = Drop ("m2"), m3 = Drop ("m3"), m4 = Drop ("m4"), m5 = Drop ("m5"), m6 = Drop ("m6"),
		});
		Clickable ("Restart", -20, 30, game.B_Restart);
		Clickable ("Back", 20, 30, game.B_Back);
		// A kick from near either drop point lands in the box on its side.
		Obj ("korob zel", "korob zel", -95, 0, Box (50, 30));
		// With a width of 50, korob zel covers x -120 to -70 and korob sin covers 70 to 120, both
		// from y -15 to 15.
		Obj ("korob sin", "korob sin", 95, 0, Box (50, 30));
		// A 1000-wide floor at y -30 lies under everything that falls in mini game 2.
		Obj ("dedly", "dedly", 0, -30, Box (1000, 4));
	}

	/// <summary>
	/// Racers move at speed 70, and each has its own hidden birds sign 10 above it.
	/// </summary>
	static GameObject Racer (string name, GameObject sound) =>
		Player (name, 0, new DTrumpSettings { speed = 70, birds = Hidden (Obj ("birds", 0, 10)), udar = new AudioClip ("udar"), Soun = sound });

	/// <summary>
	/// Kickers move at speed 20. Each gets two hidden pointer objects 10 above it and both
	/// kicked-ticket prefabs.
	/// </summary>
	static GameObject Kicker (string name, GameObject sin, GameObject zel) =>
		Player (name, 0, new trump_2 { speed = 20, sin_bil = sin, zel_bil = zel, pokaz_bil1 = Hidden (Obj ("pokaz_bil1", 0, 10)), pokaz_bil2 = Hidden (Obj ("pokaz_bil2", 0, 10)) });

	/// <summary>
	/// Every player carries the tag President, a 10x10 box at y 0 and an Animator; the caller sets
	/// only x.
	/// </summary>
	static GameObject Player (string name, float x, MonoBehaviour settings) => Obj (name, "President", x, 0, Box (10, 10), new Animator (), settings);

	/// <summary>
	/// Traps are tagged Sofit, with a 6x6 box and speed 20.
	/// </summary>
	static GameObject Trap (string name) => Prefab (name, "Sofit", Box (6, 6), new Sofit { speed = 20 });

	/// <summary>
	/// Drops fall under default gravity. green_bil and blue_bil carry the tags zel and sin, while
	/// m1 to m6 stay Untagged.
	/// </summary>
	static GameObject Drop (string name, string tag = "Untagged") => Prefab (name, tag, Box (4, 4), new Rigidbody2D (), new dermo ());

	/// <summary>
	/// A kicked ticket has mass 2 and falls under three times the default gravity.
	/// </summary>
	static GameObject Kicked (string name, bool zel) =>
		Prefab (name, "Untagged", Box (4, 4), new Rigidbody2D { mass = 2, gravityScale = 3 }, new Billets2 { zel_or_sin = zel });

	static GameObject Prefab (string name, string tag, params Component[] parts) {
		var prefab = Obj (name, tag, 0, 0, parts);
		// Marked as a prefab, it stays out of Engine.Live, so it neither updates, collides nor is
		// found by name. Instantiate copies its components into a live object.
		prefab.prefab = true;
		return prefab;
	}

	/// <summary>The scene holds it inactive: a player other than the first pick, or a sign that its script shows.</summary>
	static GameObject Hidden (GameObject o) {
		// Hiding only clears activeSelf: the object stays in the scene, and a script can show it
		// again.
		o.SetActive (false);
		return o;
	}

	/// <summary>
	/// Clickable objects have no collider, so they take part only in clicks, never in overlaps.
	/// </summary>
	static void Clickable (string name, float x, float y, Action click) => Obj (name, x, y, new Button { onClick = click });

	static Collider2D Box (float width, float height) => new () { size = new Vector2 (width, height) };

	/// <summary>
	/// Returns the new component rather than its object, so scene fields and button actions can
	/// refer to the script directly.
	/// </summary>
	static T Part<T> (string name, float x, float y, T part) where T : Component => Obj (name, x, y, part).GetComponent<T> ();

	static GameObject Obj (string name, float x, float y, params Component[] parts) => Obj (name, "Untagged", x, y, parts);

	static GameObject Obj (string name, string tag, float x, float y, params Component[] parts) {
		// The GameObject constructor adds the object to the running scene at once.
		var o = new GameObject (name, parts) { tag = tag };
		o.transform.position = new Vector3 (x, y, 0);
		return o;
	}
}
