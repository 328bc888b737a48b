// The example does the engine's part and no more: it builds the scenes that the scripts name, "0"
// (the main menu) and "1" (the level), from the real classes, and runs them.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Key=N sets a PlayerPrefs int as an earlier run left it, before the menu loads. Then the menu
	/// loads and runs its first frame, and the rest follow in order: a number runs the game that
	/// many seconds, A>B is object A entering the trigger of object B, ActiveZombies raises
	/// Instantiate_Zombies.ActiveZombies, and any other word is a button press.
	/// </summary>
	public static void Main (params string[] args)
	{
		Engine.Scenes ["0"] = Menu;
		Engine.Scenes ["1"] = Level;
		foreach (var pair in args.Where (a => a.Contains ('=')).Select (a => a.Split ('=')))
			PlayerPrefs.SetInt (pair [0], int.Parse (pair [1]));
		Application.LoadLevel ("0");
		Engine.Step ();
		foreach (var arg in args.Where (a => !a.Contains ('=')))
			Act (arg);
		Console.WriteLine ("Level {0} at {1:0.00}s:", Application.loadedLevelName, Time.time);
		foreach (var obj in Engine.Objects.Where (o => o.activeSelf)) {
			var turned = obj.transform.eulerAngles;
			Console.WriteLine ("  {0} at {1}{2}", obj.name, obj.transform.position, turned.Equals (new Vector3 ()) ? "" : ", turned " + turned);
		}
	}

	public static void Act (string arg)
	{
		float seconds;
		var trigger = arg.Split ('>');
		if (float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Engine.Run (seconds);
		else if (trigger.Length == 2)
			Find (trigger [1]).SendMessage ("OnTriggerEnter", Find (trigger [0]).GetComponent<Collider> ());
		else if (arg == "ActiveZombies")
			Instantiate_Zombies.ActiveZombies = true;
		else
			foreach (var obj in Engine.Objects.ToList ())
				obj.SendMessage (arg);
	}

	public static GameObject Find (string name)
	{
		return Engine.Objects.Find (o => o.name == name);
	}

	static GameObject Make (string name, bool active)
	{
		var obj = new GameObject (name);
		obj.SetActive (active);
		return obj;
	}

	static GameObject[] Make (string name, int count, bool active)
	{
		return Enumerable.Range (0, count).Select (i => Make (name + i, active)).ToArray ();
	}

	/// <summary>A prefab is no scene object: it is only copied by Instantiate.</summary>
	static GameObject Prefab (string name, string tag = "Untagged")
	{
		var prefab = new GameObject (name) { tag = tag };
		Engine.Objects.Remove (prefab);
		return prefab;
	}

	/// <summary>Scene "0", the main menu, with its panels as the menu first shows them.</summary>
	public static void Menu ()
	{
		var menu = Make ("MainMenu", true).AddComponent<MainMenuController> ();
		menu.PlayMenu = Make ("PlayMenu", true);
		menu.StroyMode = Make ("StroyMode", false);
		menu.Store = Make ("Store", false);
		menu.Options = Make ("Options", false);
		menu.Guide = Make ("Guide", false);
		menu.Credits = Make ("Credits", false);
		menu.PlayMenu.AddComponent<Animator> ();
		menu.StroyMode.AddComponent<Animator> ();
		menu.TopBarButtons = Make ("TopBarButton", 6, false);
		menu.HandAndArrows = Make ("HandAndArrow", 4, true);
		menu.BannerView = Make ("BannerView", 5, false);
		menu.SoundClick = Prefab ("SoundClick");

		var missions = menu.StroyMode.AddComponent<MissionSelectionPanel> ();
		missions.MissionOneStars = Make ("MissionOneStar", 3, false);
		missions.MissionTwoStars = Make ("MissionTwoStar", 3, false);
		missions.MissionThreeStars = Make ("MissionThreeStar", 3, false);
		missions.MissionFourStars = Make ("MissionFourStar", 3, false);
		missions.MissionFiveStars = Make ("MissionFiveStar", 3, false);
		missions.MissionSixStars = Make ("MissionSixStar", 3, false);
		missions.MissionSevenStars = Make ("MissionSevenStar", 3, false);
		missions.MissionEightStars = Make ("MissionEightStar", 3, false);
		missions.MissionNineStars = Make ("MissionNineStar", 3, false);
		missions.MissionTenStars = Make ("MissionTenStar", 3, false);
		missions.ClearPreviousMission = Make ("ClearPreviousMission", false);

		Make ("RotateAxid", true).AddComponent<RotateAxid> ().Speed = 90;
		Make ("RotateAxisObj", true).AddComponent<RotateAxisObj> ().Speed = 45;
	}

	/// <summary>Scene "1", the level that every mission and quick play load.</summary>
	public static void Level ()
	{
		var player = Make ("Player", true);
		player.tag = "Player";
		player.AddComponent<Collider> ();
		var level = Make ("LevelManger", true).AddComponent<LevelManger> ();
		level.Missions = Make ("Mission", 10, true);
		level.PlayerPosition = Make ("PlayerPosition", 10, true);
		var zombies = Make ("Instantiate_Zombies", true).AddComponent<Instantiate_Zombies> ();
		zombies.Instantiate_Time = 1;
		zombies.Zombies_Character = Enumerable.Range (0, 10).Select (i => Prefab ("Zombie" + i, "Enemy")).ToArray ();
		zombies.Zombies_Random_Position = Make ("SpawnPoint", 10, true);
		for (int i = 0; i < 10; i++) {
			level.PlayerPosition [i].transform.position = new Vector3 (i * 10, 0, 10);
			zombies.Zombies_Random_Position [i].transform.position = new Vector3 (i * 10, 0, 50);
		}

		var girl = Make ("Girl-Mission1", true).AddComponent<MissionFail> ();
		girl.MissionPanel = Make ("MissionPanel", false);
		girl.MissionSuccessPanel = Make ("MissionSuccessPanel", false);
		girl.DeathSound = Prefab ("DeathSound");
		girl.RecieveDamge = Prefab ("RecieveDamge");
		Make ("uh60-off", true).AddComponent<Collider> ();
	}
}
