/*
 * Shows the saved star ratings on the mission list and controls which missions can be started.
 * Each time the panel is enabled, the mission whose number equals the saved DoneMission value gets
 * a permanent rating if it has none yet, and then each mission's stars are switched on from its
 * saved rating. Picking an unlocked mission writes its number to Mission and loads scene "1",
 * where LevelManger reads it; picking a locked one shows the ClearPreviousMission notice for 2 s.
 */
using UnityEngine;

public class MissionSelectionPanel : MonoBehaviour {

	/// <summary>
	/// Each star array needs at least three entries; index 2 is shown only for a three-star rating.
	/// </summary>
	public GameObject [] MissionOneStars;
	public GameObject [] MissionTwoStars;
	public GameObject [] MissionThreeStars;
	public GameObject [] MissionFourStars;
	public GameObject [] MissionFiveStars;
	public GameObject [] MissionSixStars;
	public GameObject [] MissionSevenStars;
	public GameObject [] MissionEightStars;
	public GameObject [] MissionNineStars;
	public GameObject [] MissionTenStars;
	/// <summary>
	/// Notice shown when a locked mission is picked; ClearPreviousMissionInvoke hides it again.
	/// </summary>
	public GameObject ClearPreviousMission;


	/// <summary>
	/// Runs on every activation, not just once. Rating keys use 0 for unrated, 1 for three stars
	/// and 2 for two stars; missing keys read as 0.
	/// </summary>
	void OnEnable(){
		// A rating is written only while the key is 0, so the first rating sticks and later runs
		// of the same mission cannot change it.
		if (PlayerPrefs.GetInt ("MissionOneThreeStars") == 0) {
			// Three stars needs DoneMission to be exactly 1 and at least two zombies counted; any
			// other completion gives two. Because DoneMission is a single number, only the mission
			// equal to it can be rated on this enable, and an earlier mission still at 0 stays
			// unrated.
			if (PlayerPrefs.GetInt ("DoneMission") == 1 && PlayerPrefs.GetInt ("ZombieCount") >= 2) {
				PlayerPrefs.SetInt ("MissionOneThreeStars", 1);
			} else if(PlayerPrefs.GetInt ("DoneMission") == 1) {
				PlayerPrefs.SetInt ("MissionOneThreeStars", 2);
			}
		}
		// This method only switches stars on and never off, so any star already active in the
		// scene stays visible whatever the rating.
		if (PlayerPrefs.GetInt ("MissionOneThreeStars") == 1) {
			MissionOneStars [0].SetActive (true);
			MissionOneStars [1].SetActive (true);
			MissionOneStars [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("MissionOneThreeStars") == 2) {
			MissionOneStars [0].SetActive (true);
			MissionOneStars [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("MissionTwoThreeStars") == 0) {
			if (PlayerPrefs.GetInt ("DoneMission") == 2 && PlayerPrefs.GetInt ("ZombieCount") >= 3) {
				PlayerPrefs.SetInt ("MissionTwoThreeStars", 1);
			} else if(PlayerPrefs.GetInt ("DoneMission") == 2) {
				PlayerPrefs.SetInt ("MissionTwoThreeStars", 2);
			}
		}
		if (PlayerPrefs.GetInt ("MissionTwoThreeStars") == 1) {
			MissionTwoStars [0].SetActive (true);
			MissionTwoStars [1].SetActive (true);
			MissionTwoStars [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("MissionTwoThreeStars") == 2) {
			MissionTwoStars [0].SetActive (true);
			MissionTwoStars [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("MissionThreeThreeStars") == 0) {
			// The thresholds rise per mission: 2, 3, 4, 7 and 20 zombies for missions one to five,
			// and 2 for each later one.
			if (PlayerPrefs.GetInt ("DoneMission") == 3 && PlayerPrefs.GetInt ("ZombieCount") >= 4) {
				PlayerPrefs.SetInt ("MissionThreeThreeStars", 1);
			} else if(PlayerPrefs.GetInt ("DoneMission") == 3) {
				PlayerPrefs.SetInt ("MissionThreeThreeStars", 2);
			}
		}
		if (PlayerPrefs.GetInt ("MissionThreeThreeStars") == 1) {
			MissionThreeStars [0].SetActive (true);
			MissionThreeStars [1].SetActive (true);
			MissionThreeStars [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("MissionThreeThreeStars") == 2) {
			MissionThreeStars [0].SetActive (true);
			MissionThreeStars [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("MissionFourThreeStars") == 0) {
			// Example: DoneMission 4 with ZombieCount 5 fails the check against 7, stores 2, and
			// lights MissionFourStars[0] and [1].
			if (PlayerPrefs.GetInt ("DoneMission") == 4 && PlayerPrefs.GetInt ("ZombieCount") >= 7) {
				PlayerPrefs.SetInt ("MissionFourThreeStars", 1);
			} else if(PlayerPrefs.GetInt ("DoneMission") == 4) {
				PlayerPrefs.SetInt ("MissionFourThreeStars", 2);
			}
		}
		if (PlayerPrefs.GetInt ("MissionFourThreeStars") == 1) {
			MissionFourStars [0].SetActive (true);
			MissionFourStars [1].SetActive (true);
			MissionFourStars [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("MissionFourThreeStars") == 2) {
			MissionFourStars [0].SetActive (true);
			MissionFourStars [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("MissionFiveThreeStars") == 0) {
			// Instantiate_Zombies sets ZombieCount to 0 in its Start, so the 20 needed here must
			// be reached within a single run of mission five.
			if (PlayerPrefs.GetInt ("DoneMission") == 5 && PlayerPrefs.GetInt ("ZombieCount") >= 20) {
				PlayerPrefs.SetInt ("MissionFiveThreeStars", 1);
			} else if(PlayerPrefs.GetInt ("DoneMission") == 5) {
				PlayerPrefs.SetInt ("MissionFiveThreeStars", 2);
			}
		}
		if (PlayerPrefs.GetInt ("MissionFiveThreeStars") == 1) {
			MissionFiveStars [0].SetActive (true);
			MissionFiveStars [1].SetActive (true);
			MissionFiveStars [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("MissionFiveThreeStars") == 2) {
			MissionFiveStars [0].SetActive (true);
			MissionFiveStars [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("MissionSixThreeStars") == 0) {
			if (PlayerPrefs.GetInt ("DoneMission") == 6 && PlayerPrefs.GetInt ("ZombieCount") >= 2) {
				PlayerPrefs.SetInt ("MissionSixThreeStars", 1);
			} else if(PlayerPrefs.GetInt ("DoneMission") == 6) {
				PlayerPrefs.SetInt ("MissionSixThreeStars", 2);
			}
		}
		if (PlayerPrefs.GetInt ("MissionSixThreeStars") == 1) {
			MissionSixStars [0].SetActive (true);
			MissionSixStars [1].SetActive (true);
			MissionSixStars [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("MissionSixThreeStars") == 2) {
			MissionSixStars [0].SetActive (true);
			MissionSixStars [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("MissionSevenThreeStars") == 0) {
			if (PlayerPrefs.GetInt ("DoneMission") == 7 && PlayerPrefs.GetInt ("ZombieCount") >= 2) {
				PlayerPrefs.SetInt ("MissionSevenThreeStars", 1);
			} else if(PlayerPrefs.GetInt ("DoneMission") == 7) {
				PlayerPrefs.SetInt ("MissionSevenThreeStars", 2);
			}
		}
		if (PlayerPrefs.GetInt ("MissionSevenThreeStars") == 1) {
			MissionSevenStars [0].SetActive (true);
			MissionSevenStars [1].SetActive (true);
			MissionSevenStars [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("MissionSevenThreeStars") == 2) {
			MissionSevenStars [0].SetActive (true);
			MissionSevenStars [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("MissionEightThreeStars") == 0) {
			if (PlayerPrefs.GetInt ("DoneMission") == 8 && PlayerPrefs.GetInt ("ZombieCount") >= 2) {
				PlayerPrefs.SetInt ("MissionEightThreeStars", 1);
			} else if(PlayerPrefs.GetInt ("DoneMission") == 8) {
				PlayerPrefs.SetInt ("MissionEightThreeStars", 2);
			}
		}
		if (PlayerPrefs.GetInt ("MissionEightThreeStars") == 1) {
			MissionEightStars [0].SetActive (true);
			MissionEightStars [1].SetActive (true);
			MissionEightStars [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("MissionEightThreeStars") == 2) {
			MissionEightStars [0].SetActive (true);
			MissionEightStars [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("MissionNineThreeStars") == 0) {
			if (PlayerPrefs.GetInt ("DoneMission") == 9 && PlayerPrefs.GetInt ("ZombieCount") >= 2) {
				PlayerPrefs.SetInt ("MissionNineThreeStars", 1);
			} else if(PlayerPrefs.GetInt ("DoneMission") == 9) {
				PlayerPrefs.SetInt ("MissionNineThreeStars", 2);
			}
		}
		if (PlayerPrefs.GetInt ("MissionNineThreeStars") == 1) {
			MissionNineStars [0].SetActive (true);
			MissionNineStars [1].SetActive (true);
			MissionNineStars [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("MissionNineThreeStars") == 2) {
			MissionNineStars [0].SetActive (true);
			MissionNineStars [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("MissionTenThreeStars") == 0) {
			if (PlayerPrefs.GetInt ("DoneMission") == 10 && PlayerPrefs.GetInt ("ZombieCount") >= 2) {
				PlayerPrefs.SetInt ("MissionTenThreeStars", 1);
			} else if(PlayerPrefs.GetInt ("DoneMission") == 10) {
				PlayerPrefs.SetInt ("MissionTenThreeStars", 2);
			}
		}
		if (PlayerPrefs.GetInt ("MissionTenThreeStars") == 1) {
			MissionTenStars [0].SetActive (true);
			MissionTenStars [1].SetActive (true);
			MissionTenStars [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("MissionTenThreeStars") == 2) {
			MissionTenStars [0].SetActive (true);
			MissionTenStars [1].SetActive (true);
		}
	}

	/// <summary>
	/// Empty; all the work happens in OnEnable and the button handlers.
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// Mission one is always open; its value 1 maps to Missions[1] in LevelManger.
	/// </summary>
	public void MissionOne(){
		PlayerPrefs.SetInt ("Mission", 1);
        Application.LoadLevel ("1");

	}
	public void MissionTwo(){
		// Unlocking needs DoneMission to be at least one below the mission number. Example:
		// DoneMission 2 opens missions one to three, and MissionFour shows the notice instead.
		if (PlayerPrefs.GetInt ("DoneMission") >= 1) {
			PlayerPrefs.SetInt ("Mission", 2);
			Application.LoadLevel ("1");
		} else {
			ClearPreviousMission.SetActive (true);
			// Each locked click queues its own hide, so after several quick clicks the notice
			// disappears 2 s after the first one.
			Invoke ("ClearPreviousMissionInvoke", 2);
		}
	}
	void ClearPreviousMissionInvoke(){
		ClearPreviousMission.SetActive (false);
	}

	public void MissionThree(){
		if (PlayerPrefs.GetInt ("DoneMission") >= 2) {
			PlayerPrefs.SetInt ("Mission", 3);
			Application.LoadLevel ("1");
		} else {
			ClearPreviousMission.SetActive (true);
			Invoke ("ClearPreviousMissionInvoke", 2);
		}
	}
	public void MissionFour(){
		if (PlayerPrefs.GetInt ("DoneMission") >= 3) {
			PlayerPrefs.SetInt ("Mission", 4);
			Application.LoadLevel ("1");
		} else {
			ClearPreviousMission.SetActive (true);
			Invoke ("ClearPreviousMissionInvoke", 2);
		}
	}
	public void MissionFive(){
		if (PlayerPrefs.GetInt ("DoneMission") >= 4) {
			// Mission 5 also makes Instantiate_Zombies start spawning in the loaded scene.
			PlayerPrefs.SetInt ("Mission", 5);
			Application.LoadLevel ("1");
		} else {
			ClearPreviousMission.SetActive (true);
			Invoke ("ClearPreviousMissionInvoke", 2);
		}
	}
	public void MissionSix(){
		ClearPreviousMission.SetActive (true);
		Invoke ("ClearPreviousMissionInvoke", 2);
	}
	public void MissionSeven(){
		ClearPreviousMission.SetActive (true);
		Invoke ("ClearPreviousMissionInvoke", 2);
	}
	public void MissionEight(){
		ClearPreviousMission.SetActive (true);
		Invoke ("ClearPreviousMissionInvoke", 2);
	}
	public void MissionNine(){
		ClearPreviousMission.SetActive (true);
		Invoke ("ClearPreviousMissionInvoke", 2);
	}
	public void MissionTen(){
		ClearPreviousMission.SetActive (true);
		Invoke ("ClearPreviousMissionInvoke", 2);
	}
}
