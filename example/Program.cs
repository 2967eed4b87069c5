// The engine's part, played by hand since Unity can't run here: it builds the scenes that the scripts expect, as
// the editor would have saved them, runs the frames and sends the clicks, drags and contacts through SendMessage.
// There is no physics: the contacts are sent here.
using System;
using UnityEngine;

public static class Engine
{
	// Ends the current scene and builds the level named.
	public static void Load(string level)
	{
		Application.LoadLevel(level);
		Scenes.Build(level);
	}

	// One frame: Start for each script new to the scene, then Update on every object.
	public static void Frame()
	{
		Time.time += Time.deltaTime;
		foreach (var g in GameObject.scene.ToArray()) if (g) g.SendMessage("Start");
		foreach (var g in GameObject.scene.ToArray()) if (g) g.SendMessage("Update");
		Input.pressedThisFrame = false;
	}

	// Frames for that long; contacts, if given, are sent before each frame, as physics would report them.
	public static void Run(float seconds, Action contacts = null)
	{
		for (int i = 0; i < seconds / Time.frameStep; i++)
		{
			contacts?.Invoke();
			Frame();
		}
	}

	// Frames for that long with the blocks in the zone's trigger, as physics would report each one every frame.
	public static void Stay(GameObject zone, float seconds, params GameObject[] blocks) =>
		Run(seconds, () => { foreach (var block in blocks) zone.SendMessage("OnTriggerStay2D", block.GetComponent<Collider2D>()); });

	// The button goes down on the object in one frame and comes up in the next, after the mouse has dragged it to
	// the screen point given, if any.
	public static void Click(GameObject g, Vector3? dragTo = null)
	{
		Input.pressedThisFrame = Input.held = true;
		g.SendMessage("OnMouseDown");
		Frame();
		if (dragTo.HasValue)
		{
			Input.mousePosition = dragTo.Value;
			g.SendMessage("OnMouseDrag");
		}
		Input.held = false;
		g.SendMessage("OnMouseUp");
		Frame();
	}
}

public static class Scenes
{
	public static GameObject Make(string name, params string[] components)
	{
		var g = new GameObject(name);
		foreach (var c in components) g.AddComponent(c);
		return g;
	}

	// A shape prefab: kept out of the scene until ShapeTimer instantiates it.
	static GameObject Block(string name, string tag, params string[] scripts)
	{
		var block = Make(name, "SpriteRenderer", "BoxCollider2D", "ShapeMove");
		foreach (var s in scripts) block.AddComponent(s);
		block.tag = tag;
		return block.LeaveScene();
	}

	public static void Build(string level)
	{
		if (level == "menu")
		{
			var label = Make("Level Text", "TextMesh").GetComponent<TextMesh>();
			Make("Play", "BoxCollider2D", "loadNewGame").GetComponent<loadNewGame>().levelText = label;
			Make("Next", "SpriteRenderer", "BoxCollider2D", "nextlevel").GetComponent<nextlevel>().levelText = label;
			Make("Previous", "SpriteRenderer", "BoxCollider2D", "previousLevel").GetComponent<previousLevel>().levelText = label;
			Make("Sound", "SpriteRenderer", "BoxCollider2D", "sound");
			Make("Music", "AudioSource", "menuAudio");
		}
		if (level == "game1")
		{
			Make("Main Camera", "Camera", "CameraChange").tag = "MainCamera";
			var timer = Make("Shape Timer", "ShapeTimer").GetComponent<ShapeTimer>();
			Make("Top Bar", "BoxCollider2D", "topBarPos", "win");
			Make("Bottom Bar", "BoxCollider2D", "bottomBarPos", "lose");
			Make("platform", "BoxCollider2D", "platformPos");
			Make("Heaven Trigger", "BoxCollider2D", "heavenTriggerPos", "heaven");
			timer.spawnPoint = Make("Spawn Point", "spawnLocation").transform;
			Make("Timer GUI Text", "GUIText", "guiSize");
			Make("Win Lose Text", "GUIText", "guiSize", "guiWinLoseUpdate");
			Make("Pause", "SpriteRenderer", "BoxCollider2D", "pause");
			Make("Super Catcher", "SpriteRenderer", "BoxCollider2D", "superBlock");
			Make("Tutorial", "SpriteRenderer", "tutorials");
			var heaven = Block("heavenCircle", "Untagged");
			Make("heavenGlow", "ParticleSystem").transform.parent = heaven.transform;
			timer.shapePrefabs = new[] {
				Block("redSquare", "Square"), Block("blueTriangle", "Triangle"), Block("greenCircle", "Circle"),
				Block("yellowHexagon", "Hexagon"), Block("fireSquare", "fire", "fire"), Block("heavyRectangle", "heavy", "heavy"),
				Block("bombCircle", "bomb", "CircleCollider2D"), Block("superStar", "super"), heaven.LeaveScene() };
		}
		if (level == "highscore") Make("Highscore", "GUIText", "highscore");
	}
}

public static class Program
{
	static void Show(string screen) =>
		Console.WriteLine($"{screen}; stored level {PlayerPrefs.GetInt("level")}, best {PlayerPrefs.GetInt("best")}");

	public static void Main()
	{
		Engine.Load("menu");
		Engine.Frame();
		Show("menu: the label shows " + GameObject.Find("Level Text").GetComponent<TextMesh>().text);
		Engine.Click(GameObject.Find("Play"));
		Console.WriteLine("menu: play clicked, loading " + Application.loadedLevelName);

		Engine.Load(Application.loadedLevelName);
		Engine.Run(1.5f);
		var timer = GameObject.Find("Timer GUI Text").guiText;
		var block = ShapeTimer.shapes[0];
		Show($"game1: timer {timer.text}, {ShapeTimer.shapes.Length} shape ({block.name})");
		// Dragged onto the top bar, the win zone, and left there with the mouse up.
		var zone = GameObject.Find("Top Bar");
		Engine.Click(block, new Vector3(Screen.width / 2, Screen.height * .85f, 0));
		Console.WriteLine($"game1: {block.name} dragged into the win zone at {block.transform.position}");
		zone.SendMessage("OnTriggerEnter2D", block.GetComponent<Collider2D>());
		for (int second = 1; !win.winGame; second++)
		{
			Engine.Stay(zone, 1, block);
			Show($"game1: {second} s in the zone, timer {timer.text}");
		}
		Show($"game1: the message reads {GameObject.Find("Win Lose Text").guiText.text}, timer {timer.text}");

		Engine.Load("highscore");
		Engine.Frame();
		Console.WriteLine("highscore: the best time shows " + GameObject.Find("Highscore").guiText.text);
	}
}
