/*
 * Spawns zombies on a timer: Start clears the saved ZombieCount and, for quick play or mission 5,
 * starts ZombiesComing, which re-arms itself every Instantiate_Time seconds. Another script can
 * set the static ActiveZombies flag, and Update then runs one extra tick and clears the flag. Each
 * tick adds at most one zombie, and only while fewer than six Enemy-tagged objects exist.
 */
using UnityEngine; using System.Collections;
public class Instantiate_Zombies : MonoBehaviour {
public static bool ActiveZombies;
public float Instantiate_Time;
public GameObject[] Zombies_Character;
public GameObject[] Zombies_Random_Position;
	void Start(){
		ActiveZombies = false;
		// Reset here so the ZombieCount that MissionSelectionPanel compares with its star
		// thresholds starts at zero for this run.
		PlayerPrefs.SetInt ("ZombieCount",0);
		if (PlayerPrefs.GetInt ("QucikBtn") == 1 || PlayerPrefs.GetInt("Mission")==5) {
			ZombiesComing();
		}
		
	}
	void ZombiesComing(){
		// Queued before any spawning, so every call schedules a repeat; a call from Update
		// therefore starts a further chain beside any already running.
		Invoke ("ZombiesComing", Instantiate_Time);
		int Count = GameObject.FindGameObjectsWithTag ("Enemy").Length;
		if (Count < 6) {
			// The integer overload excludes the upper bound, so Zom is 0 to 10. A roll of 0 spawns
			// nothing this tick, so about one tick in eleven is empty.
			int Zom = Random.Range (0, 11);
			// A roll n from 1 to 10 uses prefab n-1 at spawn point n-1, so both arrays need ten
			// entries; a roll of 3 spawns Zombies_Character[2] at Zombies_Random_Position[2].
			if (Zom == 1) {
				Instantiate (Zombies_Character [0], Zombies_Random_Position [0].transform.position, Quaternion.identity);
			} else if (Zom == 2) {
				Instantiate (Zombies_Character [1], Zombies_Random_Position [1].transform.position, Quaternion.identity);
			} else if (Zom == 3) {
				Instantiate (Zombies_Character [2], Zombies_Random_Position [2].transform.position, Quaternion.identity);
			} else if (Zom == 4) {
				Instantiate (Zombies_Character [3], Zombies_Random_Position [3].transform.position, Quaternion.identity);
			} else if (Zom == 5) {
				Instantiate (Zombies_Character [4], Zombies_Random_Position [4].transform.position, Quaternion.identity);
			} else if (Zom == 6) {
				Instantiate (Zombies_Character [5], Zombies_Random_Position [5].transform.position, Quaternion.identity);
			} else if (Zom == 7) {
				Instantiate (Zombies_Character [6], Zombies_Random_Position [6].transform.position, Quaternion.identity);
			} else if (Zom == 8) {
				Instantiate (Zombies_Character [7], Zombies_Random_Position [7].transform.position, Quaternion.identity);
			} else if (Zom == 9) {
				Instantiate (Zombies_Character [8], Zombies_Random_Position [8].transform.position, Quaternion.identity);
			} else if (Zom == 10) {
				Instantiate (Zombies_Character [9], Zombies_Random_Position [9].transform.position, Quaternion.identity);
			}
		}
	}
	void Update(){
		if (ActiveZombies) {
			ZombiesComing();
			ActiveZombies = false;
		}
	}
}
