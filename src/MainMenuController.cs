/*
 * Drives the main menu. Start restores normal time, starts a looping banner slideshow and a
 * staggered reveal of the top bar, and shows the play panel. Button handlers swap which of the six
 * panels is active, some after a half-second exit animation, and Quick_Play writes the QucikBtn
 * flag that the game scene reads, then loads scene "1". The timed steps are chained through
 * Invoke, and each method schedules the next one by name, so renaming one of them stops its chain.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

	public GameObject PlayMenu;
	public GameObject StroyMode;
	public GameObject Store;
	public GameObject Options;
	public GameObject Guide;
	public GameObject Credits;


	public GameObject[] TopBarButtons;
	public GameObject[] HandAndArrows;
	public GameObject[] BannerView;
	public GameObject SoundClick;

    public void Quick_Play ()
	{
		// Instantiate_Zombies reads this at scene start; a value of 1 turns on zombie spawning
		// whatever the saved mission is.
		PlayerPrefs.SetInt ("QucikBtn", 1);
		Application.LoadLevel ("1");
	}
	void SecondBannerView(){
		BannerView [0].SetActive (false);
		BannerView [1].SetActive (true);
		BannerView [4].SetActive (false);
		// After this, banners 1 to 4 cycle every 4 seconds in a 16-second loop; banner 0 appears
		// only once at start, and index 4 is hidden here when the loop wraps back.
		Invoke ("ThirdBannerView",4);
	}
	void ThirdBannerView(){
		BannerView [1].SetActive (false);
		BannerView [2].SetActive (true);
		Invoke ("FourBannerView",4);
	}
	void FourBannerView(){
		BannerView [2].SetActive (false);
		BannerView [3].SetActive (true);
		Invoke ("FiveBannerView",4);
	}
	void FiveBannerView(){
		BannerView [3].SetActive (false);
		BannerView [4].SetActive (true);
		Invoke ("SecondBannerView",4);
	}

	void Start () {
		// Invoke runs on scaled time, so the banner and top-bar chains would stall if the menu
		// opened while time was paused.
		Time.timeScale = 1f;
		BannerView [0].SetActive (true);
		Invoke ("SecondBannerView", 4);


		// Cleared on every menu visit, so story missions do not inherit quick-play spawning.
		PlayerPrefs.SetInt ("QucikBtn", 0);
		if (PlayerPrefs.GetInt ("Off_Hand") == 1) {
			HandAndArrows [0].SetActive (false);
			HandAndArrows [1].SetActive (false);
			HandAndArrows [2].SetActive (false);
			HandAndArrows [3].SetActive (false);
		}

		PlayMenu.SetActive (true);
		StroyMode.SetActive (false);
		Store.SetActive (false);
		Options.SetActive (false);
		Guide.SetActive (false);
		Credits.SetActive (false);

		TopBarButtons [0].SetActive (true);
		// Reveals TopBarButtons 1 to 5 one every 0.15 s, so index 5 appears 0.75 s after Start.
		Invoke ("Second", 0.15f);

	}
	void PlayAnim(){
		PlayMenu.SetActive (true);
		StroyMode.SetActive (false);
		Store.SetActive (false);
		Options.SetActive (false);
		Guide.SetActive (false);
		Credits.SetActive (false);
	}
	public void PlayBtn (){
		Instantiate (SoundClick,transform.position,Quaternion.identity);
		// The panel being left plays its exit state first; PlayAnim swaps the panels 0.5 s later,
		// so the animation runs while the panel is still active.
		StroyMode.GetComponent<Animator> ().SetBool ("Fwd", false);
		StroyMode.GetComponent<Animator> ().SetBool ("Inv", true);
		Invoke ("PlayAnim", 0.5f);
	}
	void StroyAnim(){
		PlayMenu.SetActive (false);
		StroyMode.SetActive (true);
		Store.SetActive (false);
		Options.SetActive (false);
		Guide.SetActive (false);
		Credits.SetActive (false);
	}
	public void StoryBtn(){
		Instantiate (SoundClick,transform.position,Quaternion.identity);
		PlayMenu.GetComponent<Animator> ().SetBool ("Fwd", false);
		PlayMenu.GetComponent<Animator> ().SetBool ("Inv", true);
		Invoke ("StroyAnim", 0.5f);
	}
	void StoreFunc(){
		PlayMenu.SetActive (false);
		StroyMode.SetActive (false);
		Store.SetActive (true);
		Options.SetActive (false);
		Guide.SetActive (false);
		Credits.SetActive (false);
	}
	public void StoreBtn(){
		Instantiate (SoundClick,transform.position,Quaternion.identity);
		PlayMenu.GetComponent<Animator> ().SetBool ("Fwd", false);
		PlayMenu.GetComponent<Animator> ().SetBool ("Inv", true);
		Invoke ("StoreFunc", 0.5f);
	}
	/// <summary>
	/// Options, Guide and Credits switch at once, with no exit animation.
	/// </summary>
	public void OptionBtn (){
		Instantiate (SoundClick,transform.position,Quaternion.identity);
		PlayMenu.SetActive (false);
		StroyMode.SetActive (false);
		Store.SetActive (false);
		Options.SetActive (true);
		Guide.SetActive (false);
		Credits.SetActive (false);
	}
	public void GuideBtn (){
		Instantiate (SoundClick,transform.position,Quaternion.identity);
		PlayMenu.SetActive (false);
		StroyMode.SetActive (false);
		Store.SetActive (false);
		Options.SetActive (false);
		Guide.SetActive (true);
		Credits.SetActive (false);
	}
	public void CreditsBtn (){
		Instantiate (SoundClick,transform.position,Quaternion.identity);
		PlayMenu.SetActive (false);
		StroyMode.SetActive (false);
		Store.SetActive (false);
		Options.SetActive (false);
		Guide.SetActive (false);
		Credits.SetActive (true);


	}

	void Second(){
		TopBarButtons [1].SetActive (true);
		Invoke ("Third", 0.15f);
	}
	void Third(){
		TopBarButtons [2].SetActive (true);
		Invoke ("Four", 0.15f);
	}
	void Four(){
		TopBarButtons [3].SetActive (true);
		Invoke ("Five", 0.15f);
	}
	void Five(){
		TopBarButtons [4].SetActive (true);
		Invoke ("Six", 0.15f);
	}
	void Six(){
		TopBarButtons [5].SetActive (true);
	}

	/// <summary>
	/// These open fixed store pages outside the game.
	/// </summary>
	public void Fidget() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.welmeno.rocknrollball");
	}

	public void Thai() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.WelmeNo.GyroPandaRun");
	}

	public void Swim() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.welmeno.spacepyramidshooter");
	}

	public void lion() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.welmeno.rocknrollball");
	}

	public void Contra() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.WelmeNo.AirConflictsAdvanceWarfare&hl=en");
	}
}
