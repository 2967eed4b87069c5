// The game's jobs, played through its scripts as the example's scenes join them. The engine's statics are
// shared, so the tests run one at a time and each starts from a clean state.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test drives the scripts through the example's Engine and Scenes, then reads the outcome
/// from the scene, PlayerPrefs and the scripts' statics.
/// </summary>
public class GameTests
{
	public GameTests()
	{
		// Loading a level that Scenes.Build does not know destroys every object left in the scene
		// and builds nothing, so each test starts from an empty scene.
		Application.LoadLevel("none");
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Input.pressedThisFrame = Input.held = false;
		// These statics outlive the scene, so a win, loss, pause or mute left by one test would
		// otherwise carry into the next.
		win.winGame = ShapeTimer.loseGame = pause.paused = sound.muted = false;
		// Under this value a falling red square loses; FallingOrTouchingAMatchingBlockLoses shows
		// that 5 prevents it.
		superBlock.invincible = 10;
		// ScreenLayoutFollowsTheScreen changes the width, so it is set back here.
		Screen.width = 640;
	}

	static GameObject Find(string name) => GameObject.Find(name);
	static string Sprite(string name) => Find(name).GetComponent<SpriteRenderer>().sprite.name;
	/// <summary>
	/// Reads true only if both the sprite and the collider are enabled.
	/// </summary>
	static bool Shown(string name) => Find(name).GetComponent<SpriteRenderer>().enabled & Find(name).GetComponent<BoxCollider2D>().enabled;

	static void Game(int level)
	{
		PlayerPrefs.SetInt("level", level);
		// The stored level picks the rules: ShapeTimer.Start reads it during the first frame run
		// after this.
		Engine.Load("game1");
	}

	// A block made from the game's shape prefab of that name.
	static GameObject Spawn(string prefab, float y = 0) => (GameObject)UnityEngine.Object.Instantiate(
		Find("Shape Timer").GetComponent<ShapeTimer>().shapePrefabs.First(p => p.name == prefab), new Vector3(0, y, 3), Quaternion.identity);

	/// <summary>
	/// Sends the contact to target only; tests that need both sides to react send a second Hit the
	/// other way.
	/// </summary>
	static void Hit(GameObject target, GameObject other) => target.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });

	// Whether a contact ends the game, from a running one.
	static bool Loses(Action contact)
	{
		// Resets the loss flag and time first, so each check starts from a running game; a loss
		// needs both the flag and frozen time.
		ShapeTimer.loseGame = false;
		Time.timeScale = 1;
		contact();
		return ShapeTimer.loseGame && Time.timeScale == 0;
	}

	[Fact]
	public void ScreenLayoutFollowsTheScreen()
	{
		Screen.width = 480;
		Game(1);
		Engine.Frame();
		Assert.Equal(48, Find("Timer GUI Text").guiText.fontSize);
		Screen.width = 640;
		Game(1);
		Engine.Frame();
		float Y(string name) => Find(name).transform.position.y;
		// Camera.main finds the camera by its MainCamera tag.
		Assert.Equal(96, Camera.main.orthographicSize);
		// Viewport heights of a view 192 high, centred on the camera.
		Assert.Equal(67.2, Y("Spawn Point"), 3);
		Assert.Equal(Find("Spawn Point").transform.position, Find("Top Bar").transform.position);
		Assert.Equal(-96, Y("Bottom Bar"), 3);
		Assert.Equal(-86.4, Y("platform"), 3);
		Assert.Equal(-82.56, Y("Heaven Trigger"), 3);
	}

	[Fact]
	public void LevelSelectMenuStepsBetweenOneAndTheBest()
	{
		Engine.Load("menu");
		Engine.Frame();
		TextMesh Label() => Find("Level Text").GetComponent<TextMesh>();
		// On an empty store the menu writes level and best as 1.
		Assert.Equal(("1", 1, 1), (Label().text, PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("best")));
		Assert.False(Shown("Next") || Shown("Previous"));
		// Raising the best by hand lets Next step past level 1.
		PlayerPrefs.SetInt("best", 3);
		Engine.Click(Find("Next"));
		Assert.Equal(("2", 2), (Label().text, PlayerPrefs.GetInt("level")));
		Assert.True(Shown("Next") && Shown("Previous"));
		Engine.Click(Find("Next"));
		Assert.False(Shown("Next"));
		Engine.Click(Find("Previous"));
		Assert.Equal(("2", 2), (Label().text, PlayerPrefs.GetInt("level")));
		// Later runs keep what is stored, and show the best.
		Engine.Load("menu");
		Engine.Frame();
		Assert.Equal(("3", 3), (Label().text, PlayerPrefs.GetInt("level")));
		Engine.Click(Find("Play"));
		Assert.Equal("game1", Application.loadedLevelName);
	}

	[Fact]
	public void MenuMusicPlaysOneTrackAndFollowsTheMute()
	{
		Engine.Load("menu");
		Engine.Frame();
		var music = Find("Music").GetComponent<AudioSource>();
		// The clip is one of eight level tracks.
		Assert.Matches("^level[1-8]$", music.clip.name);
		Assert.True(music.isPlaying);
		Engine.Click(Find("Sound"));
		Assert.Equal((true, true, "soundOff"), (sound.muted, music.mute, Sprite("Sound")));
		Engine.Click(Find("Sound"));
		Assert.Equal((false, false, "soundOn"), (sound.muted, music.mute, Sprite("Sound")));
	}

	[Fact]
	public void PauseStopsTimeUntilTheNextClick()
	{
		Game(1);
		Engine.Click(Find("Pause"));
		Assert.Equal((true, 0f, "pauseOn"), (pause.paused, Time.timeScale, Sprite("Pause")));
		// With timeScale 0, deltaTime is 0, so 64 frames add nothing to the clock.
		Engine.Run(2);
		Assert.Equal("0:00", Find("Timer GUI Text").guiText.text);
		// A press anywhere during a frame, with no click on the button, also resumes.
		Input.pressedThisFrame = true;
		Engine.Frame();
		Assert.Equal((false, 1f, "pauseOff"), (pause.paused, Time.timeScale, Sprite("Pause")));
		// The button itself resumes too.
		Engine.Click(Find("Pause"));
		Engine.Click(Find("Pause"));
		Assert.Equal((false, 1f, "pauseOff"), (pause.paused, Time.timeScale, Sprite("Pause")));
	}

	[Fact]
	public void ShapeTimerRunsTheClockAndSpawnsShapes()
	{
		// Stored level 20 gives group 1 + 20 / 6 = 4 and scale 6 - 20 % 6 = 4, so only the first
		// four rule sets are on.
		Game(20);
		// 3 / (1/32) gives 96 frames; the spawn timer reaches exactly 1 at frames 32, 64 and 96,
		// and the clock reads 3.0 s.
		Engine.Run(3);
		Assert.Equal((4, 4), (ShapeTimer.level, ShapeTimer.scaleLevel));
		Assert.Equal(new[] { true, true, true, true, false }, ShapeTimer.activeLevels.Take(5));
		Assert.Equal("0:03", Find("Timer GUI Text").guiText.text);
		Assert.Equal(3, ShapeTimer.shapes.Length);
		Assert.All(ShapeTimer.shapes, s => Assert.Equal(Find("Spawn Point").transform.position, s.transform.position));
		UnityEngine.Object.Destroy(ShapeTimer.shapes[1]);
		// The 97th frame spawns nothing, because the timer was zeroed at the 96th, so the count
		// drops by exactly the destroyed shape.
		Engine.Frame();
		Assert.Equal(2, ShapeTimer.shapes.Length);
	}

	[Fact]
	public void BlocksFollowTheDragUntilFireOrWeightTakesItAway()
	{
		Game(1);
		Engine.Frame();
		var block = Spawn("redSquare", 10);
		// Screen point (320, 720) is viewport (.5, .75), which is 48 above a camera at height 0;
		// ShapeMove keeps the spawn depth 3.
		Engine.Click(block, new Vector3(320, 720, 0));
		Assert.Equal(new Vector3(0, 48, 3), block.transform.position);

		var fireBlock = Spawn("fireSquare");
		Input.held = true;
		fireBlock.SendMessage("OnMouseDown");
		// .6 s runs 20 frames (.625 s) with the button held, long enough to lose ShapeMove.
		Engine.Run(.6f);
		Assert.Null(fireBlock.GetComponent("ShapeMove"));
		Engine.Click(fireBlock, new Vector3(320, 720, 0));
		Assert.Equal(new Vector3(0, 0, 3), fireBlock.transform.position);
		fireBlock.SendMessage("OnMouseDown");
		// A hold of 13 frames (.40625 s) followed by a release leaves the block draggable again.
		Engine.Run(.4f);
		fireBlock.SendMessage("OnMouseUp");
		fireBlock.SendMessage("OnMouseDown");
		Assert.NotNull(fireBlock.GetComponent("ShapeMove"));

		var heavyBlock = Spawn("heavyRectangle");
		heavyBlock.SendMessage("OnMouseDown");
		// A heavy block stops being draggable after a second-long hold.
		Engine.Run(1);
		Assert.Null(heavyBlock.GetComponent("ShapeMove"));
	}

	[Fact]
	public void ABlockSteadyInTheWinZoneForThreeSecondsWins()
	{
		Game(1);
		Engine.Frame();
		var zone = Find("Top Bar");
		var block = Spawn("redSquare");
		Input.held = true;
		// Seconds spent while the button is held do not count toward the win.
		Engine.Stay(zone, 3, block);
		Input.held = false;
		Engine.Stay(zone, 2, block);
		// A fresh OnTriggerEnter2D here is followed by two seconds that do not win and a third
		// that does.
		zone.SendMessage("OnTriggerEnter2D", block.GetComponent<Collider2D>());
		Engine.Stay(zone, 2, block);
		Assert.False(win.winGame);
		Engine.Stay(zone, 1, block);
		// The win moves the stored level and best from 1 to 2 and stops time.
		Assert.Equal((true, 2, 2, 0f), (win.winGame, PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("best"), Time.timeScale));

		// Two blocks in the zone: each step counts once, and so does the win.
		Game(1);
		Engine.Frame();
		zone = Find("Top Bar");
		var blocks = new[] { Spawn("redSquare"), Spawn("blueTriangle") };
		Engine.Stay(zone, 2, blocks);
		Assert.False(win.winGame);
		Engine.Stay(zone, 1, blocks);
		// The level moves once, to 2, not once per block.
		Assert.Equal((true, 2), (win.winGame, PlayerPrefs.GetInt("level")));

		// In group 9 only a block that has reached heaven wins.
		Game(48);
		Engine.Frame();
		zone = Find("Top Bar");
		block = Spawn("heavenCircle");
		Engine.Stay(zone, 3, block);
		Assert.False(win.winGame);
		// The trigger tags the block heaven, as
		// HeavenBlocksAreTaggedWhileTheyTouchTheHeavenTrigger shows, and its three seconds already
		// in the zone then win within a single frame.
		Hit(Find("Heaven Trigger"), block);
		Engine.Stay(zone, Time.frameStep, block);
		Assert.Equal((true, 49, 49), (win.winGame, PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("best")));
	}

	[Fact]
	public void FallingOrTouchingAMatchingBlockLoses()
	{
		Game(1);
		Engine.Frame();
		var zone = Find("Bottom Bar");
		bool Falls(Collider2D collider) => Loses(() => zone.SendMessage("OnTriggerEnter2D", collider));
		Assert.True(Falls(Spawn("redSquare").GetComponent<Collider2D>()));
		// A super star falling does not lose.
		Assert.False(Falls(Spawn("superStar").GetComponent<Collider2D>()));
		var bomb = Spawn("bombCircle");
		// A bomb loses through its box collider but not through its circle collider.
		Assert.False(Falls(bomb.GetComponent<CircleCollider2D>()));
		Assert.True(Falls(bomb.GetComponent<BoxCollider2D>()));
		superBlock.invincible = 5;
		Assert.False(Falls(Spawn("redSquare").GetComponent<Collider2D>()));

		// lose2 matches colours by the first two letters of the names, lose3 shapes by the tags.
		bool Touching(string rule, string a, string b, string renameB = null) => Loses(() =>
		{
			GameObject first = Spawn(a), second = Spawn(b);
			second.name = renameB ?? second.name;
			first.AddComponent(rule);
			second.AddComponent(rule);
			Hit(first, second);
			// Both sides get the contact, as physics would report it to each.
			Hit(second, first);
		});
		Assert.True(Touching("lose2", "redSquare", "blueTriangle", "redTriangle"));
		Assert.False(Touching("lose2", "redSquare", "blueTriangle"));
		Assert.True(Touching("lose3", "redSquare", "redSquare", "blueSquare"));
		Assert.False(Touching("lose3", "redSquare", "blueTriangle"));
		// Fire blocks that touch each other never lose, whether by colour or by shape.
		Assert.False(Touching("lose2", "fireSquare", "fireSquare"));
		Assert.False(Touching("lose3", "fireSquare", "fireSquare"));
	}

	[Fact]
	public void TheEndMessageShowsTheOutcomeAndAWinStoresTheTime()
	{
		Game(1);
		// 64 frames, so the stored Score reads 0:02 at the win.
		Engine.Run(2);
		var message = Find("Win Lose Text").guiText;
		Assert.Equal("", message.text);
		// Setting the statics by hand is enough for the message script to pick them up on the next
		// frame.
		ShapeTimer.loseGame = true;
		Engine.Frame();
		Assert.Equal("YOU LOSE", message.text);
		win.winGame = true;
		Engine.Frame();
		Assert.Equal(("YOU WIN", "0:02"), (message.text, PlayerPrefs.GetString("Score")));
	}

	[Fact]
	public void HighscoreKeepsAndShowsTheBestTime()
	{
		PlayerPrefs.SetString("Score", "2:05");
		Engine.Load("highscore");
		Engine.Frame();
		// 2:05 is 2 * 60 + 5 = 125 seconds.
		Assert.Equal((125, "2:05"), (PlayerPrefs.GetInt("Highscore"), Find("Highscore").guiText.text));
		// 1:10 is 70 seconds, below 125, so the stored highscore stays.
		PlayerPrefs.SetString("Score", "1:10");
		Engine.Load("highscore");
		Engine.Frame();
		Assert.Equal((125, "2:05"), (PlayerPrefs.GetInt("Highscore"), Find("Highscore").guiText.text));
	}

	[Fact]
	public void FireSpreadsToWhatItTouchesButThePlatformAndSpecialBlocks()
	{
		Game(1);
		Engine.Frame();
		var fireBlock = Spawn("fireSquare");
		var block = Spawn("blueTriangle");
		Hit(fireBlock, block);
		// The spread renames the block from blue to fire, retags it and swaps its sprite.
		Assert.Equal(("fireTriangle", "fire", "fireTriangle"), (block.name, block.tag, block.GetComponent<SpriteRenderer>().sprite.name));
		// The flames child is named after the block's new name.
		Assert.Equal("fireTriangleFlames", block.transform.GetChild(0).name);
		var next = Spawn("greenCircle");
		// A frame runs before the next contact, so a block that has just caught fire passes it on.
		Engine.Frame();
		Hit(block, next);
		Assert.Equal(("fireCircle", 1), (next.name, next.transform.childCount));
		var heavenBlock = Spawn("heavenCircle");
		Hit(fireBlock, heavenBlock);
		// The heaven block keeps its name, but its glow child stops.
		Assert.False(heavenBlock.transform.GetChild(0).particleSystem.isPlaying);
		foreach (var spared in new[] { Find("platform"), Spawn("superStar"), Spawn("bombCircle"), Spawn("heavyRectangle") })
		{
			var (name, tag) = (spared.name, spared.tag);
			Hit(fireBlock, spared);
			// Name, tag and the absence of a fire script are all unchanged.
			Assert.Equal((name, tag, null), (spared.name, spared.tag, spared.GetComponent("fire")));
		}
	}

	[Fact]
	public void HeavyBlockCrushesWhatItFallsOnUntilATriggerBelowStopsIt()
	{
		Game(1);
		Engine.Frame();
		var heavyBlock = Spawn("heavyRectangle", 10);
		var above = Spawn("redSquare", 20);
		var below = Spawn("redSquare");
		Hit(heavyBlock, above);
		Hit(heavyBlock, below);
		// Only the block below the heavy one, at y 0 against 10, is destroyed; the one above, at
		// 20, survives.
		Assert.True(above && !below);
		// The platform's trigger stops the crushing until the block is picked up and released
		// again.
		heavyBlock.SendMessage("OnTriggerEnter2D", Find("platform").GetComponent<Collider2D>());
		below = Spawn("redSquare");
		Hit(heavyBlock, below);
		Assert.True(below);
		heavyBlock.SendMessage("OnMouseDown");
		heavyBlock.SendMessage("OnMouseUp");
		Hit(heavyBlock, below);
		Assert.False(below);
	}

	[Fact]
	public void ASuperBlockLiftsTheColourAndShapeRulesForTenSeconds()
	{
		Game(20);
		// 32 frames bring the first spawn, at stored level 20, which gets lose2 but not lose3.
		Engine.Run(1);
		var shape = ShapeTimer.shapes[0];
		Assert.True(shape.GetComponent("lose2") && !shape.GetComponent("lose3"));
		var catcher = Find("Super Catcher");
		var icon = catcher.GetComponent<SpriteRenderer>();
		var super = Spawn("superStar");
		catcher.SendMessage("OnTriggerEnter2D", super.GetComponent<Collider2D>());
		// The catcher takes the star away, hides its icon and strips lose2 from the shapes.
		Engine.Frame();
		Assert.False(super || shape.GetComponent("lose2") || icon.enabled);
		// 260 frames (8.125 s) later the icon is back at half alpha, while the rules are still
		// off.
		Engine.Run(8.1f);
		Assert.Equal((true, .5f, null), (icon.enabled, icon.color.a, shape.GetComponent("lose2")));
		// 64 more frames pass the ten seconds; lose2 is back and the icon is fully opaque.
		Engine.Run(2);
		Assert.True(shape.GetComponent("lose2") && icon.color.a == 1);

		// Stored level 38 is group 7, where spawned shapes get lose3.
		Game(38);
		Engine.Run(1);
		Assert.NotNull(ShapeTimer.shapes[0].GetComponent("lose3"));
	}

	[Fact]
	public void HeavenBlocksAreTaggedWhileTheyTouchTheHeavenTrigger()
	{
		Game(1);
		var trigger = Find("Heaven Trigger");
		var heavenBlock = Spawn("heavenCircle");
		var block = Spawn("redSquare");
		Hit(trigger, heavenBlock);
		Hit(trigger, block);
		Assert.Equal(("heaven", "Square"), (heavenBlock.tag, block.tag));
		// Leaving the trigger sets the tag back to Untagged.
		trigger.SendMessage("OnCollisionExit2D", new Collision2D { gameObject = heavenBlock });
		Assert.Equal("Untagged", heavenBlock.tag);
	}

	[Fact]
	public void TutorialsShowThePictureOfTheLevelGroup()
	{
		// Levels 1, 2 and 3 fall in the same group yet show different pictures, so the choice is
		// not the group alone.
		foreach (var (level, picture) in new[] { (1, "beginTut"), (2, "loseTut"), (3, "starTut"), (6, "bombTut"), (12, "heavyTut"),
			(18, "colourTut"), (24, "fireTut"), (30, "holeTut"), (36, "shapeTut"), (42, "heavenTut") })
		{
			Game(level);
			Engine.Frame();
			Assert.Equal(picture, Sprite("Tutorial"));
		}
	}

	[Fact]
	public void TheExamplePlaysFromTheMenuToAWinAndShowsTheBestTime()
	{
		Program.Main();
		// The one win in Main moves level and best from 1 to 2.
		Assert.Equal((2, 2), (PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("best")));
		Assert.Equal(PlayerPrefs.GetString("Score"), Find("Highscore").guiText.text);
		// A second game starts with no end message and time running.
		Engine.Load("game1");
		Engine.Frame();
		// ShapeTimer.Start clears the last round's win and frozen time.
		Assert.Equal(("", 1f), (Find("Win Lose Text").guiText.text, Time.timeScale));
	}
}
