/*
 * Drives the example as a player would: Program.Main sets saved ints, presses buttons, fires
 * triggers and runs seconds, and Program.Act continues from there. Each test then reads back
 * object activity, PlayerPrefs, the loaded level and spawned clones. Main never clears
 * PlayerPrefs, so a second Main in the same test starts from what the first one left.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts the example as a player would, from cleared PlayerPrefs and a freshly loaded menu.</summary>
public class Tests {

	/// <summary>
	/// xUnit builds a new instance for each fact, so every test starts with no saved ints.
	/// </summary>
	public Tests () { PlayerPrefs.DeleteAll (); }

	static bool On (string name) { return Program.Find (name).activeSelf; }
	static T Script<T> (string name) where T : Component { return Program.Find (name).GetComponent<T> (); }
	/// <summary>
	/// Only active objects still tagged Enemy are counted.
	/// </summary>
	static int Enemies () { return GameObject.FindGameObjectsWithTag ("Enemy").Length; }

	[Fact]
	public void MainMenuStart () {
		// The test expects that about 0.8 s in, the top bar shows, the hand hints hide and the
		// saved QucikBtn of 1 has been reset to 0.
		Program.Main ("Off_Hand=1", "QucikBtn=1", "0.8");
		var menu = Script<MainMenuController> ("MainMenu");
		Assert.All (menu.TopBarButtons, b => Assert.True (b.activeSelf));
		Assert.All (menu.HandAndArrows, h => Assert.False (h.activeSelf));
		Assert.Equal (0, PlayerPrefs.GetInt ("QucikBtn"));
		// Game time is about 3.8 s when BannerView0 shows and 4.0 s when BannerView1 replaces it.
		// It is 16.0 s when BannerView4 shows and 20.0 s when the cycle is back at BannerView1,
		// not BannerView0.
		Program.Act ("3");
		Assert.True (On ("BannerView0"));
		Program.Act ("0.2");
		Assert.False (On ("BannerView0"));
		Assert.True (On ("BannerView1"));
		Program.Act ("12");
		Assert.True (On ("BannerView4"));
		Program.Act ("4");
		Assert.False (On ("BannerView4"));
		Assert.True (On ("BannerView1"));
	}

	[Fact]
	public void MenuPanels () {
		Program.Main ("StoryBtn");
		var menu = Script<MainMenuController> ("MainMenu");
		var panels = new [] { menu.PlayMenu, menu.StroyMode, menu.Store, menu.Options, menu.Guide, menu.Credits };
		Assert.True (menu.PlayMenu.GetComponent<Animator> ().GetBool ("Inv"));
		Assert.NotNull (Program.Find ("SoundClick(Clone)"));
		// Main's frame plus 13 frames gives about 0.44 s, when the play menu is still on. Three
		// more frames give 0.53 s, when the story panel alone is on.
		Program.Act ("0.4");
		Assert.True (menu.PlayMenu.activeSelf);
		Program.Act ("0.1");
		Assert.Equal (new [] { menu.StroyMode }, panels.Where (p => p.activeSelf));
		// Each entry lists a button, the seconds to run after it, and the one panel expected on. A
		// run of 0 rounds to no frames, so the Options, Guide and Credits switches must happen
		// within the press itself.
		foreach (var press in new [] { "PlayBtn 0.5 PlayMenu", "StoreBtn 0.5 Store", "OptionBtn 0 Options", "GuideBtn 0 Guide", "CreditsBtn 0 Credits" }) {
			var words = press.Split (' ');
			Program.Act (words [0]);
			Program.Act (words [1]);
			Assert.Equal (new [] { words [2] }, panels.Where (p => p.activeSelf).Select (p => p.name));
		}
		// The store button plays the reverse animation of the panel being left, not of the hidden store.
		Program.Main ("StoreBtn");
		Assert.True (Script<Animator> ("PlayMenu").GetBool ("Inv"));
	}

	[Fact]
	public void QuickPlay () {
		// Quick play stores QucikBtn as 1, loads level 1 and spawns zombies within 10 s.
		Program.Main ("Quick_Play", "10");
		Assert.Equal (1, PlayerPrefs.GetInt ("QucikBtn"));
		Assert.Equal ("1", Application.loadedLevelName);
		Assert.NotEqual (0, Enemies ());
	}

	[Fact]
	public void OtherGameLinks () {
		Program.Main ();
		foreach (var link in new [] { "Fidget", "Thai", "Swim", "lion", "Contra" }) {
			var opened = Engine.OpenedURLs.Count;
			Program.Act (link);
			Assert.Equal (opened + 1, Engine.OpenedURLs.Count);
			Assert.StartsWith ("https://", Engine.OpenedURLs.Last ());
		}
	}

	[Fact]
	public void MissionSelection () {
		Program.Main ("StoryBtn", "1", "MissionOne");
		Assert.Equal ("1", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("Mission"));
	}

	[Fact]
	public void StarRatings () {
		// A ZombieCount of 6 on mission four stores a rating of 2, and two of its three stars
		// light.
		Program.Main ("DoneMission=4", "ZombieCount=6", "StoryBtn", "1");
		Assert.Equal (2, PlayerPrefs.GetInt ("MissionFourThreeStars"));
		Assert.Equal (new [] { true, true, false }, Script<MissionSelectionPanel> ("StroyMode").MissionFourStars.Select (s => s.activeSelf));
	}

	[Fact]
	public void StarsAtThresholdAndFirstRatingStays () {
		// At a ZombieCount of 20 the rating is 1 with all stars lit, and at 19 it is 2 with the
		// third star off. A lower rating means more stars.
		Program.Main ("DoneMission=5", "ZombieCount=20", "StoryBtn", "1");
		Assert.Equal (1, PlayerPrefs.GetInt ("MissionFiveThreeStars"));
		Assert.All (Script<MissionSelectionPanel> ("StroyMode").MissionFiveStars, s => Assert.True (s.activeSelf));
		PlayerPrefs.DeleteAll ();
		Program.Main ("DoneMission=5", "ZombieCount=19", "StoryBtn", "1");
		Assert.Equal (2, PlayerPrefs.GetInt ("MissionFiveThreeStars"));
		Assert.False (Script<MissionSelectionPanel> ("StroyMode").MissionFiveStars [2].activeSelf);
		// The second run already stored 2, so rerunning at 20 leaves that rating in place.
		Program.Main ("ZombieCount=20", "StoryBtn", "1");
		Assert.Equal (2, PlayerPrefs.GetInt ("MissionFiveThreeStars"));
	}

	[Fact]
	public void MissionOpensOnlyAfterThePreviousOne () {
		// With DoneMission=3, mission five stays locked. The notice shows for under 2 s, and
		// mission four then loads and stores Mission=4.
		Program.Main ("DoneMission=3", "StoryBtn", "1", "MissionFive");
		Assert.Equal ("0", Application.loadedLevelName);
		Assert.True (On ("ClearPreviousMission"));
		Program.Act ("2");
		Assert.False (On ("ClearPreviousMission"));
		Program.Act ("MissionFour");
		Assert.Equal ("1", Application.loadedLevelName);
		Assert.Equal (4, PlayerPrefs.GetInt ("Mission"));
	}

	[Fact]
	public void MissionsSixToTenStayLocked () {
		Program.Main ("DoneMission=10", "StoryBtn", "1");
		foreach (var mission in new [] { "MissionSix", "MissionSeven", "MissionEight", "MissionNine", "MissionTen" }) {
			Program.Act (mission);
			Assert.True (On ("ClearPreviousMission"));
			Program.Act ("2");
			Assert.False (On ("ClearPreviousMission"));
		}
		Assert.Equal ("0", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSetUp () {
		// Mission=3 leaves only Missions[3] on and places the player at PlayerPosition[3], which
		// Level puts at (30, 0, 10).
		Program.Main ("Mission=3", "Quick_Play", "0.1");
		var level = Script<LevelManger> ("LevelManger");
		Assert.Equal (new [] { level.Missions [3] }, level.Missions.Where (m => m.activeSelf));
		Assert.Equal (level.PlayerPosition [3].transform.position, level.Player.transform.position);
	}

	[Fact]
	public void MissionOutsideZeroToNineChangesNothing () {
		// Index 10 is past the ten missions, so nothing changes.
		Program.Main ("Mission=10", "Quick_Play", "0.1");
		Assert.All (Script<LevelManger> ("LevelManger").Missions, m => Assert.True (m.activeSelf));
		Assert.Equal (new Vector3 (), Program.Find ("Player").transform.position);
	}

	[Fact]
	public void ZombiesSpawnUpToSix () {
		Program.Main ("Quick_Play", "60");
		Assert.Equal (6, Enemies ());
	}

	[Fact]
	public void EveryZombieSpawnsAtItsOwnPoint () {
		Program.Main ("Quick_Play");
		// Each of 300 one-second runs retags the new zombies, and every one of the ten prefabs
		// must then have clones standing exactly at its own spawn point.
		for (int i = 0; i < 300; i++) {
			Program.Act ("1");
			foreach (var zombie in GameObject.FindGameObjectsWithTag ("Enemy"))
				zombie.tag = "Counted";
		}
		var zombies = Script<Instantiate_Zombies> ("Instantiate_Zombies");
		for (int i = 0; i < 10; i++) {
			var clones = Engine.Objects.Where (o => o.name == zombies.Zombies_Character [i].name + "(Clone)").ToList ();
			Assert.NotEmpty (clones);
			Assert.All (clones, c => Assert.Equal (zombies.Zombies_Random_Position [i].transform.position, c.transform.position));
		}
	}

	[Fact]
	public void OtherMissionsSpawnOnlyWhenRaised () {
		// Mission five spawns without the flag, while mission four spawns only once ActiveZombies
		// is raised. The flag is cleared again within 10 s.
		Program.Main ("DoneMission=4", "StoryBtn", "1", "MissionFive", "10");
		Assert.NotEqual (0, Enemies ());
		Program.Main ("StoryBtn", "1", "MissionFour", "10");
		Assert.Equal (0, Enemies ());
		Program.Act ("ActiveZombies");
		Program.Act ("10");
		Assert.False (Instantiate_Zombies.ActiveZombies);
		Assert.NotEqual (0, Enemies ());
	}

	[Fact]
	public void MissionOutcome () {
		// After uh60-off enters the girl's trigger, success shows between 2.5 and 3 s. The fail
		// panel shows in the same window after MissionfAIL.
		Program.Main ("Quick_Play", "uh60-off>Girl-Mission1", "2.5");
		Assert.False (On ("MissionSuccessPanel"));
		Program.Act ("0.5");
		Assert.True (On ("MissionSuccessPanel"));
		Program.Act ("MissionfAIL");
		Assert.NotNull (Program.Find ("DeathSound(Clone)"));
		Program.Act ("2.5");
		Assert.False (On ("MissionPanel"));
		Program.Act ("0.5");
		Assert.True (On ("MissionPanel"));
		Program.Act ("OnRecieveDamge");
		Assert.NotNull (Program.Find ("RecieveDamge(Clone)"));
	}

	[Fact]
	public void NoSuccessForAnotherObjectOrTrigger () {
		// The player entering, or uh60-off entering a renamed girl, gives no success within 4 s.
		Program.Main ("Quick_Play", "Player>Girl-Mission1");
		Program.Find ("Girl-Mission1").name = "Girl-Mission2";
		Program.Act ("uh60-off>Girl-Mission2");
		Program.Act ("4");
		Assert.False (On ("MissionSuccessPanel"));
	}

	[Fact]
	public void Rotators () {
		Program.Main ();
		var axid = Script<RotateAxid> ("RotateAxid");
		var axisObj = Script<RotateAxisObj> ("RotateAxisObj");
		var z = axid.transform.eulerAngles.z;
		var y = axisObj.transform.eulerAngles.y;
		// One second is 32 frames of exactly 1/32 s. Speed degrees therefore add up exactly, 90
		// about z and 45 about y.
		Program.Act ("1");
		Assert.Equal (new Vector3 (0, 0, z + axid.Speed), axid.transform.eulerAngles);
		Assert.Equal (new Vector3 (0, y + axisObj.Speed, 0), axisObj.transform.eulerAngles);
	}
}
