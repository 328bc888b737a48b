/*
 * Handles mission outcomes for its object. A trigger contact between two specifically named
 * objects shows the success panel after 3 s, and other scripts call MissionfAIL or OnRecieveDamge
 * to spawn sound or effect prefabs.
 */
using UnityEngine;

public class MissionFail : MonoBehaviour {

    public GameObject MissionPanel;
    public GameObject DeathSound;
	public GameObject RecieveDamge;
	public GameObject MissionSuccessPanel;

	void Start () {
	
	}

	void Update () {
	
	}	
	void OnTriggerEnter(Collider Col){
		if (Col.transform.name == "uh60-off" && this.transform.name == "Girl-Mission1") {
			Invoke ("MissionFirstSuccess", 3);

		}
	}
	void MissionFirstSuccess(){
		MissionSuccessPanel.SetActive (true);
	
	}
	public void OnRecieveDamge ()
    {
		Instantiate (RecieveDamge, transform.position, Quaternion.identity);
	}
	public void MissionfAIL(){
        Instantiate (DeathSound, transform.position, Quaternion.identity);
        Invoke("ShowMissionPanel",3);
    }
    void ShowMissionPanel(){
        MissionPanel.SetActive(true);
    }
}
