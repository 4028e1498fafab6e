/*
 * Drives the example's scenes end to end: each test loads a scene with a chosen character, issues
 * the same typed commands the host reads, and checks the resulting objects, static counters and
 * sound. Engine, Input and the game scripts keep their state in static fields. For that reason
 * test parallelization is turned off, each test releases keys in its constructor, and tests set
 * counters directly where they need a particular round outcome. Load runs one frame so that Start
 * methods fire, Put instantiates a prefab at a chosen spot, and Kick drops and kicks a ticket in
 * mini game 2.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Loads the example's scenes through Application.LoadLevel and runs frames through the host's typed commands.</summary>
public class GameTests {
	/// <summary>
	/// Ordered by character number, so character number n is characters[n - 1].
	/// </summary>
	static readonly string[] characters = { "Trump", "Putin", "Gold_Trump", "DartWader" };

	public GameTests () {
		Engine.scenes = Scenes.All;
		// A keys command with no names releases every key still held from the previous test.
		Host.Command ("keys");
	}

	static void Load (string scene, int character = 1) {
		// Set before loading so that the scene's scripts see the pick when they start.
		selectCharacters.num_character = character;
		Application.LoadLevel (scene);
		// One 0.02 s frame gives each behaviour its Start call.
		Host.Command ("wait 0.02");
	}
	static T Find<T> (string name) => GameObject.Find (name).GetComponent<T> ();
	/// <summary>
	/// Find returns null for hidden characters, so this lists only the ones shown.
	/// </summary>
	static string[] Shown () => characters.Where (c => GameObject.Find (c) != null).ToArray ();
	static string Playing () => GameObject.FindGameObjectWithTag ("sound").GetComponent<AudioSource> ().playing?.name;
	/// <summary>
	/// The default rotation has angle 0, so the copy moves along the world axes.
	/// </summary>
	static GameObject Put (GameObject prefab, float x, float y) => (GameObject)Object.Instantiate (prefab, new Vector3 (x, y, 0), default);
	/// <summary>
	/// Assert.Single fails if no copy, or more than one copy, is live.
	/// </summary>
	static GameObject Clone (string name) => Assert.Single (Engine.Live, o => o.name == name + "(Clone)");

	/// <summary>Drops a ticket on the player of mini game 2, then kicks it with the key.</summary>
	static void Kick (GameObject ticket, string key) {
		// At y 5 the ticket's 4x4 box lies inside the player's 10x10 box at y 0, so the two touch
		// in the next frame.
		Put (ticket, 0, 5);
		Host.Command ("wait 0.02");
		// The key is held for one frame only and then released.
		Host.Command ("keys " + key);
		Host.Command ("wait 0.02");
		Host.Command ("keys");
	}

	[Fact]
	public void MenuButtonsLoadTheirScenesAndBackReturns () {
		foreach (var (button, scene) in new[] { ("Start", "Mini game 1"), ("Start2", "Mini game 2"), ("Titre", "options") }) {
			Load ("Menu");
			Host.Command ("click " + button);
			Assert.Equal (scene, Engine.scene);
			Host.Command ("click Back");
			Assert.Equal ("Menu", Engine.scene);
		}
		// quit is static, so it is reset before Exit is checked.
		Engine.quit = false;
		Host.Command ("click Exit");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void MenuButtonsPlayTheirSoundsOnTheSharedSource () {
		Load ("Menu");
		Host.Command ("hover Start");
		Assert.Equal ("navedenie", Playing ());
		Host.Command ("click Exit");
		Assert.Equal ("najatie", Playing ());
	}

	[Fact]
	public void PickerButtonsSelectTheNextCharacterInTheCycle () {
		Load ("options", 0);
		Assert.Equal (new[] { "Trump" }, Shown ());
		// Each button advances to the next character, and char4 wraps from 4 back to 1.
		foreach (var (button, pick) in new[] { ("char1", 2), ("char2", 3), ("char3", 4), ("char4", 1) }) {
			Host.Command ("click " + button);
			Assert.Equal (new[] { characters[pick - 1] }, Shown ());
			Assert.Equal (pick, selectCharacters.num_character);
		}
	}

	[Fact]
	public void MiniGame1RoundSpawnsTimesAndJudges () {
		Load ("Mini game 1", 3);
		Assert.Equal (new[] { "Gold_Trump" }, Shown ());
		Assert.Equal ("tele3", Find<Image> ("icon_televisor").sprite.name);
		// After one second, two ordinary tickets are live. After two more seconds, exactly one
		// trap or special ticket is live.
		Host.Command ("wait 1");
		Assert.Equal (2, Engine.Live.Count (o => o.name == "Билет(Clone)"));
		Host.Command ("wait 2");
		Assert.Single (Engine.Live, o => o.tag == "Sofit" || o.tag == "S_Bilet");
		Assert.Null (GameObject.Find ("DeadMenu"));
		// By 75 seconds in all, the timer bar is half full.
		Host.Command ("wait 72");
		Assert.Equal (0.5, Find<Image> ("timer_slider").fillAmount, 2);
		Host.Command ("wait 76");
		// Hiding both players and fixing the counts decides the round: 6 against 5 is a win, and 5
		// against 5 is a loss.
		GameObject.Find ("Gold_Trump").SetActive (false);
		GameObject.Find ("Clinton").SetActive (false);
		GameplayEditor.count_billets_Clinton = 5;
		GameplayEditor.count_billets_Trump = 6;
		Host.Command ("wait 0.02");
		Assert.NotNull (GameObject.Find ("DeadMenu"));
		Assert.Equal ("win", Find<Image> ("winlose").sprite.name);
		Assert.Equal ("6", Find<Text> ("count_b_text1").text);
		GameplayEditor.count_billets_Trump = 5;
		Host.Command ("wait 0.02");
		Assert.Equal ("lose", Find<Image> ("winlose").sprite.name);
	}

	[Fact]
	public void Player1MovesCatchesBoostsAndIsStunned () {
		Load ("Mini game 1");
		// Hiding the rival keeps it from reaching tickets meant for the player.
		GameObject.Find ("Clinton").SetActive (false);
		var player = Find<DTrumpSettings> ("Trump");
		var game = Find<GameplayEditor> ("GameplayEditor");
		Host.Command ("keys RightArrow");
		Host.Command ("wait 0.5");
		// Speed 70 for 0.5 s moves the player from x 0 to 35.
		Assert.Equal (35, player.transform.position.x, 1);
		Host.Command ("wait 1");
		// One more second would take the player to 105, but its position stops at 72.
		Assert.Equal (72, player.transform.position.x);
		// At x 72 no ticket or trap of the spawn band reaches the player.
		var ticket = Put (game.billet, 72, 5);
		Host.Command ("wait 0.02");
		// Destroyed objects compare equal to null, so this checks that the catch removed the
		// ticket.
		Assert.True (ticket == null);
		Assert.Equal (1, GameplayEditor.count_billets_Trump);
		Assert.Equal ("kill", Playing ());
		Put (game.s_billet, 72, 5);
		// The special ticket raises speed to 110, which falls back to 70 after about 5 s.
		Host.Command ("wait 4.9");
		Assert.Equal (110, player.speed);
		Host.Command ("wait 0.2");
		Assert.Equal (70, player.speed);
		Put (game.safit, 72, 5);
		Host.Command ("wait 0.02");
		// A trap stops the player, shows the birds and plays udar. Three seconds later, speed and
		// sign are restored.
		Assert.Equal ((0, true, "udar"), (player.speed, player.birds.activeSelf, Playing ()));
		Host.Command ("wait 3");
		Assert.Equal ((70, false), (player.speed, player.birds.activeSelf));
	}

	[Fact]
	public void RivalWalksToATicketCountsItAndIsStunned () {
		Load ("Mini game 1");
		GameObject.Find ("Trump").SetActive (false);
		var rival = Find<HClintonSettings> ("Clinton");
		var game = Find<GameplayEditor> ("GameplayEditor");
		// The ticket falls from x -50, y 30 while the rival walks toward it from x 20.
		var ticket = Put (game.billet, -50, 30);
		Host.Command ("wait 0.5");
		Assert.True (rival.transform.position.x < 0);
		// Under the falling ticket, the rival stands still.
		Host.Command ("wait 0.56");
		Assert.False (rival.GetComponent<Animator> ().GetBool ("step"));
		Host.Command ("wait 0.24");
		Assert.True (ticket == null);
		Assert.Equal (1, GameplayEditor.count_billets_Clinton);
		// A trap placed right on the rival stuns it as it does the player.
		Put (game.stend, rival.transform.position.x, 5);
		Host.Command ("wait 0.02");
		Assert.Equal ((0, true), (rival.speed, rival.birds.activeSelf));
	}

	[Fact]
	public void FallingTicketsAndTrapsVanishAtTheirFloors () {
		Load ("Mini game 1");
		var game = Find<GameplayEditor> ("GameplayEditor");
		foreach (var prefab in new[] { game.billet, game.goliy }) {
			// Starting from y -10 at speed -20, a falling piece is at -12 after 0.1 s and meets
			// the floor at -20 before 0.5 s have passed.
			var falling = Put (prefab, -40, -10);
			Host.Command ("wait 0.1");
			Assert.Equal (-12, falling.transform.position.y, 1);
			Host.Command ("wait 0.4");
			Assert.True (falling == null);
		}
	}

	[Fact]
	public void MiniGame2RoundDropsEachSecondAndEndsAtZeroLives () {
		Load ("Mini game 2", 2);
		Assert.Equal (new[] { "Putin" }, Shown ());
		Assert.Equal ("tele2", Find<Image> ("icon_televisor").sprite.name);
		Assert.Equal ("0", Find<Text> ("tray_score").text);
		Assert.All (new[] { "hp1", "hp2", "hp3", "hp4" }, hp => Assert.NotNull (GameObject.Find (hp)));
		Host.Command ("wait 1");
		var drop = Assert.Single (Engine.Live, o => o.GetComponent<dermo> () != null);
		// The drop appears at one of two fixed x positions, and the vikidivanie clip plays only
		// for the one on the right.
		Assert.Contains (drop.transform.position.x, new[] { -13.32784f, 13.2f });
		Assert.Equal (drop.transform.position.x > 0, Playing () == "vikidivanie");
		// Setting the statics directly ends the round at once with a score of 3.
		Gameplay2.good_tray = 3;
		Gameplay2.hp = 0;
		Host.Command ("wait 6");
		// Once the round is over, no drops remain and the end text shows the score.
		Assert.DoesNotContain (Engine.Live, o => o.GetComponent<dermo> () != null);
		Assert.NotNull (GameObject.Find ("deadCanvas"));
		Assert.Equal ("3", Find<Text> ("endT").text);
	}

	[Fact]
	public void Player2MovesAndKicksTheTicketItTouchedOnce () {
		Load ("Mini game 2");
		var player = Find<trump_2> ("Trump");
		var game = Find<Gameplay2> ("Gameplay2");
		Put (game.blue_bil, 0, 5);
		Host.Command ("wait 0.02");
		// A blue ticket on the player shows the second pointer and hides the first.
		Assert.Equal ((false, true), (player.pokaz_bil1.activeSelf, player.pokaz_bil2.activeSelf));
		Host.Command ("keys D");
		// Two frames with D held kick the sin ticket to the right and turn it by -50 degrees.
		Host.Command ("wait 0.04");
		Assert.True (Clone ("sin_bil").GetComponent<Rigidbody2D> ().velocity.x > 0);
		Assert.Equal (Quaternion.Euler (0, 0, -50), Clone ("sin_bil").transform.rotation);
		Assert.False (player.pokaz_bil2.activeSelf);
		// Kick drops a green ticket and presses A; the next frame with A held shows the ticket
		// flying left.
		Kick (game.green_bil, "A");
		Host.Command ("keys A");
		Host.Command ("wait 0.02");
		Assert.True (Clone ("zel_bil").GetComponent<Rigidbody2D> ().velocity.x < 0);
		Host.Command ("keys RightArrow");
		Host.Command ("wait 4");
		// At speed 20, four seconds would carry the kicker to x 80, but it too stops at 72.
		Assert.Equal (72, player.transform.position.x);
	}

	[Fact]
	public void KickedTicketsScoreInTheirBoxLoseInTheOtherAndVanish () {
		Load ("Mini game 2");
		var game = Find<Gameplay2> ("Gameplay2");
		// A green ticket kicked left lands in korob zel and scores 1; a blue one kicked the same
		// way takes the score back to 0.
		Kick (game.green_bil, "A");
		Host.Command ("wait 3");
		Assert.Equal (1, Gameplay2.good_tray);
		Kick (game.blue_bil, "A");
		Host.Command ("wait 3");
		Assert.Equal (0, Gameplay2.good_tray);
		// Placed on the dedly floor at y -30, a kicked ticket is removed in the next frame.
		var lost = Put (Find<trump_2> ("Trump").zel_bil, 0, -30);
		Host.Command ("wait 0.02");
		Assert.True (lost == null);
	}

	[Fact]
	public void TrapsCostALifeTicketsNoneAndAllVanish () {
		Load ("Mini game 2");
		var game = Find<Gameplay2> ("Gameplay2");
		// A trap on the player is removed, costs one of four lives and hides hp4.
		var trap = Put (game.m3, 0, 5);
		Host.Command ("wait 0.02");
		Assert.True (trap == null);
		Assert.Equal (3, Gameplay2.hp);
		Assert.Null (GameObject.Find ("hp4"));
		var ticket = Put (game.green_bil, 0, 5);
		// A drop placed at the floor, away from the player, vanishes in the same frame as the
		// caught ticket and costs no life.
		var falling = Put (game.m1, 40, -30);
		Host.Command ("wait 0.02");
		Assert.True (ticket == null && falling == null);
		Assert.Equal (3, Gameplay2.hp);
	}
}
