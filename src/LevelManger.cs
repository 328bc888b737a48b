/*
 * Sets up the mission scene once, at start, from the saved Mission number: the matching entry of
 * Missions is switched on, the other nine are switched off, and the Player-tagged object is moved
 * to the PlayerPosition entry with the same index. Both arrays therefore need ten entries in the
 * same order. A missing Mission key reads as 0 and selects the first entry; a value outside 0 to 9
 * matches no branch, so the mission objects and the player position stay as the scene placed them.
 */
using UnityEngine;

public class LevelManger : MonoBehaviour {

    /// <summary>
    /// Indexed by the saved Mission value; after Start, only one entry is active.
    /// </summary>
    public GameObject[] Missions;
	public GameObject[] PlayerPosition;
	/// <summary>
	/// Overwritten in Start by a tag search, so any Inspector assignment is replaced; an active
	/// object tagged Player must exist when Start runs.
	/// </summary>
	public GameObject Player;

	void Start ()
	{
		Player =GameObject.FindWithTag ("Player");
		// Each branch reads the same key again, and only one can match. Example: Mission 3 turns
		// on only Missions[3] and places the player at PlayerPosition[3].
		if (PlayerPrefs.GetInt ("Mission") == 0) {
			Missions [0].SetActive (true);
			Missions [1].SetActive (false);
			Missions [2].SetActive (false);
			Missions [3].SetActive (false);
			Missions [4].SetActive (false);
			Missions [5].SetActive (false);
			Missions [6].SetActive (false);
			Missions [7].SetActive (false);
			Missions [8].SetActive (false);
			Missions [9].SetActive (false);
			Player.transform.position =PlayerPosition[0].transform.position;
		} 
		else if (PlayerPrefs.GetInt ("Mission") == 1) {
			Missions [0].SetActive (false);
			Missions [1].SetActive (true);
			Missions [2].SetActive (false);
			Missions [3].SetActive (false);
			Missions [4].SetActive (false);
			Missions [5].SetActive (false);
			Missions [6].SetActive (false);
			Missions [7].SetActive (false);
			Missions [8].SetActive (false);
			Missions [9].SetActive (false);
			Player.transform.position =PlayerPosition[1].transform.position;
		} 
		else if (PlayerPrefs.GetInt ("Mission") == 2) {
			Missions [0].SetActive (false);
			Missions [1].SetActive (false);
			Missions [2].SetActive (true);
			Missions [3].SetActive (false);
			Missions [4].SetActive (false);
			Missions [5].SetActive (false);
			Missions [6].SetActive (false);
			Missions [7].SetActive (false);
			Missions [8].SetActive (false);
			Missions [9].SetActive (false);
			Player.transform.position =PlayerPosition[2].transform.position;
		} 
		else if (PlayerPrefs.GetInt ("Mission") == 3) {
			Missions [0].SetActive (false);
			Missions [1].SetActive (false);
			Missions [2].SetActive (false);
			Missions [3].SetActive (true);
			Missions [4].SetActive (false);
			Missions [5].SetActive (false);
			Missions [6].SetActive (false);
			Missions [7].SetActive (false);
			Missions [8].SetActive (false);
			Missions [9].SetActive (false);
			Player.transform.position =PlayerPosition[3].transform.position;
		} 
		else if (PlayerPrefs.GetInt ("Mission") == 4) {
			Missions [0].SetActive (false);
			Missions [1].SetActive (false);
			Missions [2].SetActive (false);
			Missions [3].SetActive (false);
			Missions [4].SetActive (true);
			Missions [5].SetActive (false);
			Missions [6].SetActive (false);
			Missions [7].SetActive (false);
			Missions [8].SetActive (false);
			Missions [9].SetActive (false);
			Player.transform.position =PlayerPosition[4].transform.position;
		} 
		else if (PlayerPrefs.GetInt ("Mission") == 5) {
			Missions [0].SetActive (false);
			Missions [1].SetActive (false);
			Missions [2].SetActive (false);
			Missions [3].SetActive (false);
			Missions [4].SetActive (false);
			Missions [5].SetActive (true);
			Missions [6].SetActive (false);
			Missions [7].SetActive (false);
			Missions [8].SetActive (false);
			Missions [9].SetActive (false);
			Player.transform.position =PlayerPosition[5].transform.position;
		} 
		else if (PlayerPrefs.GetInt ("Mission") == 6) {
			Missions [0].SetActive (false);
			Missions [1].SetActive (false);
			Missions [2].SetActive (false);
			Missions [3].SetActive (false);
			Missions [4].SetActive (false);
			Missions [5].SetActive (false);
			Missions [6].SetActive (true);
			Missions [7].SetActive (false);
			Missions [8].SetActive (false);
			Missions [9].SetActive (false);
			Player.transform.position =PlayerPosition[6].transform.position;
		} 
		else if (PlayerPrefs.GetInt ("Mission") == 7) {
			Missions [0].SetActive (false);
			Missions [1].SetActive (false);
			Missions [2].SetActive (false);
			Missions [3].SetActive (false);
			Missions [4].SetActive (false);
			Missions [5].SetActive (false);
			Missions [6].SetActive (false);
			Missions [7].SetActive (true);
			Missions [8].SetActive (false);
			Missions [9].SetActive (false);
			Player.transform.position =PlayerPosition[7].transform.position;
		} 
		else if (PlayerPrefs.GetInt ("Mission") == 8) {
			Missions [0].SetActive (false);
			Missions [1].SetActive (false);
			Missions [2].SetActive (false);
			Missions [3].SetActive (false);
			Missions [4].SetActive (false);
			Missions [5].SetActive (false);
			Missions [6].SetActive (false);
			Missions [7].SetActive (false);
			Missions [8].SetActive (true);
			Missions [9].SetActive (false);
			Player.transform.position =PlayerPosition[8].transform.position;
		} 
		else if (PlayerPrefs.GetInt ("Mission") == 9) {
			Missions [0].SetActive (false);
			Missions [1].SetActive (false);
			Missions [2].SetActive (false);
			Missions [3].SetActive (false);
			Missions [4].SetActive (false);
			Missions [5].SetActive (false);
			Missions [6].SetActive (false);
			Missions [7].SetActive (false);
			Missions [8].SetActive (false);
			Missions [9].SetActive (true);
			Player.transform.position =PlayerPosition[9].transform.position;
		} 
	}
	
	/// <summary>
	/// Empty: all setup happens once in Start, so a Mission value changed during play only takes
	/// effect when the scene loads again.
	/// </summary>
	void Update () 
	{
	}
}
