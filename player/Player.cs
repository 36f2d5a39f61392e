// The player: plays the Unity player's part. It builds each scene that the code loads by name, as
// the missing scene files would, runs the frames and passes on the taps that a user types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Start must run once before any Command. Every method shares the scene table and root, and each
/// scene build replaces root.
/// </summary>
public static class Player
{
	// The scene table: the script on each scene's root object.
	static readonly Dictionary<string, Type> scenes = new Dictionary<string, Type>
	{
		{ "TopScene", typeof(TopSceneController) },
		{ "OpenningScene", typeof(OpenningMng) },
		{ "MainScene1", typeof(View1) },
		{ "MainScene2", typeof(View2) },
		{ "MainScene3", typeof(View3) },
		{ "MainScene4", typeof(View4) },
		{ "MainScene5", typeof(View5) },
		{ "MainScene6", typeof(View6) },
		{ "TrueEndScene", typeof(TrueEndMng) },
		{ "UraEndScene", typeof(UraEndMng) },
		{ "GalleryScene", typeof(GalleryScene) },
		{ "BadEndScene", typeof(BadEndMng) },
	};

	// The loaded scene's root object, which holds the scene's script.
	public static GameObject root;

	/// <summary>
	/// Commands come from standard input until input ends or quit is typed. PlayerPrefs are then
	/// written to their file, so the next run starts from the saved state.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null && Command(line)) { }
		PlayerPrefs.Save();
	}

	public static void Start()
	{
		// The builder is set before the first LoadLevel because EndOfFrame calls it for every
		// pending level.
		Application.sceneBuilder = BuildScene;
		// LoadLevel only records the name. EndOfFrame then clears all roots, builds TopScene and
		// runs Awake and Start, so the title is ready before the first command.
		Application.LoadLevel("TopScene");
		PlayerLoop.EndOfFrame();
	}

	/// <summary>
	/// EndOfFrame calls this after the old roots are destroyed, and it runs Awake on every root
	/// only after this returns. Fields set here are therefore in place before any Awake runs.
	/// </summary>
	static void BuildScene(string name)
	{
		Console.WriteLine("scene " + name);
		root = new GameObject(name);
		GameObject panel = root.transform.FindChild("Panel").gameObject;
		// A name missing from the scene table throws KeyNotFoundException.
		Component script = root.AddComponent(scenes[name]);
		PlayerLoop.roots.Add(root);
		GameObject ad = null;
		// Only GameManager scenes get the ad object, an AudioManager and a CountDown under
		// Panel/Header. Other scripts receive a null ad. The extra roots are awakened and
		// destroyed along with the scene.
		if (script is GameManager)
		{
			ad = new GameObject("AdfurikunUtility");
			ad.AddComponent(typeof(AdfurikunUtility));
			GameObject audioManager = new GameObject("AudioManager");
			SetFields(audioManager.AddComponent(typeof(AudioManager)), panel, ad);
			PlayerLoop.roots.Add(ad);
			PlayerLoop.roots.Add(audioManager);
			SetFields(panel.transform.FindChild("Header/CountDown").gameObject.AddComponent(typeof(CountDown)), panel, ad);
		}
		SetFields(script, panel, ad);
	}

	// The fields that the scene's inspector would set.
	static void SetFields(Component script, GameObject panel, GameObject ad)
	{
		// Only public instance fields are filled, so private fields and [HideInInspector] fields
		// keep their initializers.
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.IsDefined(typeof(HideInInspector), true)) continue;
			if (f.FieldType == typeof(GameObject))
			{
				// Three names take the panel itself and goAdfurikunUtility takes the ad object.
				// Any other GameObject field takes Panel's child of the same name, made blank if
				// absent: a field goZmTable maps to Panel/goZmTable.
				if (f.Name == "goPanel" || f.Name == "goMainPanel" || f.Name == "goPanelBase") f.SetValue(script, panel);
				else if (f.Name == "goAdfurikunUtility") f.SetValue(script, ad);
				else f.SetValue(script, panel.transform.FindChild(f.Name).gameObject);
			}
			else if (f.FieldType == typeof(GameObject[]) && f.Name == "destroyObjs")
				f.SetValue(script, new[] { panel.transform.FindChild("Zoom/ZmItem").gameObject });
			else if (f.FieldType == typeof(AudioClip))
				f.SetValue(script, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(AudioSource))
			{
				// The source is looked up under the script's own object, not under Panel. The clip
				// is named after the field, so Play prints the field name.
				AudioSource source = script.transform.FindChild(f.Name).GetComponent<AudioSource>();
				source.clip = new AudioClip { name = f.Name };
				f.SetValue(script, source);
			}
		}
	}

	// The object at PATH, relative to the scene's root.
	public static GameObject Find(string path)
	{
		// FindChild makes missing parts, so a mistyped path yields a fresh blank object, not an
		// error.
		return root.transform.FindChild(path).gameObject;
	}

	// Runs one typed command; false on quit.
	public static bool Command(string line)
	{
		string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		// A blank line does nothing and keeps the loop running.
		if (words.Length == 0) return true;
		switch (words[0])
		{
			case "click":
				Click(words);
				break;
			case "wait":
				// Seconds become whole frames at 30 per second: wait 2.3 runs 69 Steps and wait
				// 0.5 runs 15.
				int frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 30);
				for (int i = 0; i < frames; i++) PlayerLoop.Step();
				break;
			case "show":
				// Without a path, the whole scene is printed from root.
				Show(words.Length > 1 ? Find(words[1]) : root, 0);
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
		return true;
	}

	// A tap: with FUNCTION the object's GameButtonManager is first set as the scene would set it.
	static void Click(string[] words)
	{
		GameObject go = Find(words[1]);
		if (words.Length > 2)
		{
			GameButtonManager gbm = go.GetComponent<GameButtonManager>();
			int number = 0;
			// A fourth word that parses as an int becomes intArgument, and the word after it
			// becomes strArgument. For "zoomStartClick 1 Table" that gives intArgument 1,
			// strArgument Table and arrFlg true. For "pushButton continue" only strArgument is
			// set; fields not set keep their earlier values.
			bool hasInt = words.Length > 3 && int.TryParse(words[3], out number);
			gbm.functionName = words[2];
			if (hasInt) gbm.intArgument = number;
			if (words.Length > (hasInt ? 4 : 3)) gbm.strArgument = words[hasInt ? 4 : 3];
			if (hasInt && words.Length > 4) gbm.arrFlg = true;
		}
		BoxCollider collider = (BoxCollider)go.FindComponent(typeof(BoxCollider));
		// A tap on an inactive object or a disabled collider is reported and not sent. An object
		// with no collider still receives OnClick.
		if (!go.activeInHierarchy) Console.WriteLine("click " + words[1] + ": inactive, the tap does not reach it");
		else if (collider != null && !collider.enabled) Console.WriteLine("click " + words[1] + ": collider off, the tap does not reach it");
		else go.SendMessage("OnClick");
		// Ending the frame applies any Destroy or LoadLevel done by the handler before the next
		// command.
		PlayerLoop.EndOfFrame();
	}

	static void Show(GameObject go, int depth)
	{
		UISprite sprite = (UISprite)go.FindComponent(typeof(UISprite));
		BoxCollider collider = (BoxCollider)go.FindComponent(typeof(BoxCollider));
		// Each object prints on one line, indented two spaces per depth. It is marked inactive by
		// its own flag only, not its parents'.
		Console.WriteLine(new string(' ', depth * 2) + go.name + (go.activeSelf ? "" : " inactive")
			+ (sprite != null ? " sprite=" + sprite.spriteName : "") + (collider != null && !collider.enabled ? " collider off" : ""));
		foreach (Transform child in go.transform) Show(child.gameObject, depth + 1);
	}
}
