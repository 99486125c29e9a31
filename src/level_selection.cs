/*
 * Drives a level-select screen with twelve buttons. On start it reads the saved progress number
 * and preselects the matching level. Each button handler plays a click sound when sound is on,
 * checks progress against that level, and moves a highlight onto the button. The chosen scene name
 * is kept in the static loadlevel, which next() checks before switching to the loading scene,
 * while back() returns to the Store scene and clears it. Left() and Right() slide the panel
 * between two halves and swap the active and faded arrows, with the current half tracked by
 * panelPosition.
 */
using UnityEngine;
using UnityEngine.UI;

public class level_selection : MonoBehaviour {
   /// <summary>
   /// Only the RectTransform local positions of these buttons are read, to place the glow over the
   /// current choice, so the glow lines up only if it shares a parent space with them.
   /// </summary>
   public GameObject btn1,btn2,btn3,btn4,btn5,btn6,btn7,btn8,btn9,btn10,btn11,btn12;
	public Image glow;
	/// <summary>
	/// Each side has an interactive arrow and a faded copy; Left() and Right() keep exactly one of
	/// each pair active.
	/// </summary>
	public GameObject rightArrowfade,leftArrowfade,rightarrowbtn,leftarrowbtn;
	/// <summary>
	/// The level handlers show these in alternation: lockbtn when the picked level is not yet
	/// reached, unlokbtn when it is.
	/// </summary>
	public GameObject lockbtn,unlokbtn;
	/// <summary>
	/// Static, so the scene name picked here survives the scene change and can be read without a
	/// reference to this component; while it is null, next() does nothing.
	/// </summary>
	public static string loadlevel;
	public AudioClip btnsound;
	public GameObject LevelSelectionPanel;
	/// <summary>
	/// Tracks which half of the level panel is showing; it starts at Right, so only Right() has an
	/// effect until the panel has moved once.
	/// </summary>
	private string panelPosition="Right";
	
	// Use this for initialization
	void Start () 
	{
		// Volume and time scale are global and persist across scene loads, so they are put back to
		// normal on entering this screen.
		AudioListener.volume = 1;
		Time.timeScale = 1f;
		// Switches to the small banner for this screen.
		AdsManager.Instance.showBanner ();
		AdsManager.Instance.hideBannerLarge ();
		// Preselects the level matching the saved progress value; a value that matches none of the
		// twelve cases leaves loadlevel and the glow where they were.
		switch (PlayerPrefs.GetInt ("completed")) {
		case (int)Levels.Level1:
				loadlevel="level1";
				glow.GetComponent<RectTransform>().localPosition=btn1.GetComponent<RectTransform>().localPosition;
			
			break;
		case (int)Levels.Level2:
			print("here");
			loadlevel="level2";
			glow.GetComponent<RectTransform>().localPosition=btn2.GetComponent<RectTransform>().localPosition;
			break;
		case (int)Levels.Level3:
			loadlevel="level3";
			glow.GetComponent<RectTransform>().localPosition=btn3.GetComponent<RectTransform>().localPosition;
			break;
		case (int)Levels.Level4:
			loadlevel="level4";
			glow.GetComponent<RectTransform>().localPosition=btn4.GetComponent<RectTransform>().localPosition;
			break;
		case (int)Levels.Level5:
			loadlevel="level5";
			glow.GetComponent<RectTransform>().localPosition=btn5.GetComponent<RectTransform>().localPosition;
			break;
		case (int)Levels.Level6:
			loadlevel="level6";
			glow.GetComponent<RectTransform>().localPosition=btn6.GetComponent<RectTransform>().localPosition;
			break;
		case (int)Levels.Level7:
			loadlevel="level7";
			glow.GetComponent<RectTransform>().localPosition=btn7.GetComponent<RectTransform>().localPosition;
			break;
		case (int)Levels.Level8:
			loadlevel="level8";
			glow.GetComponent<RectTransform>().localPosition=btn8.GetComponent<RectTransform>().localPosition;
			break;
		case (int)Levels.Level9:
			loadlevel="level9";
			glow.GetComponent<RectTransform>().localPosition=btn9.GetComponent<RectTransform>().localPosition;
			break;
		case (int)Levels.Level10:
			loadlevel="level10";
			glow.GetComponent<RectTransform>().localPosition=btn10.GetComponent<RectTransform>().localPosition;
			break;
		case (int)Levels.Level11:
			loadlevel="level11";
			glow.GetComponent<RectTransform>().localPosition=btn11.GetComponent<RectTransform>().localPosition;
			break;
		case (int)Levels.Level12:
			loadlevel="level12";
			glow.GetComponent<RectTransform>().localPosition=btn12.GetComponent<RectTransform>().localPosition;
			break;
		}
		AdsManager.Instance.hideBannerLarge ();
	}
	void Update()
	{
		// The Android back key arrives as Escape, so it acts like the back button.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			back();
		}
	}
	
		
	/// <summary>
	/// Level one has no progress check, so it always selects level1 and shows the unlocked button.
	/// </summary>
	public void lvl1()
	{
		// The click sound plays only when SoundStatus is exactly ON; any other stored value keeps
		// it silent.
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		loadlevel="level1";
		lockbtn.SetActive (false);
		unlokbtn.SetActive (true);
		glow.GetComponent<RectTransform>().localPosition=btn1.GetComponent<RectTransform>().localPosition;
	}
	/// <summary>
	/// Levels two to twelve share one pattern: level N is unlocked when the saved completed value
	/// is at least the Levels value for N. Otherwise the lock button shows and loadlevel keeps its
	/// earlier value, so next() still proceeds with the last unlocked choice.
	/// </summary>
	public void lvl2()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level2)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level2";
			
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		// The glow moves to the pressed button whether or not the level is unlocked.
		glow.GetComponent<RectTransform>().localPosition=btn2.GetComponent<RectTransform>().localPosition;
	}
	public void lvl3()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level3)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level3";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition=btn3.GetComponent<RectTransform>().localPosition;
	}
	public void lvl4()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level4)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level4";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition=btn4.GetComponent<RectTransform>().localPosition;
	}
	public void lvl5()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level5)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level5";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition=btn5.GetComponent<RectTransform>().localPosition;
	}
	public void lvl6()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level6)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level6";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition=btn6.GetComponent<RectTransform>().localPosition;
	}
	public void lvl7()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level7)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level7";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition=btn7.GetComponent<RectTransform>().localPosition;
	}
	public void lvl8()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level8)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level8";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition=btn8.GetComponent<RectTransform>().localPosition;
	}
	public void lvl9()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level9)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level9";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition=btn9.GetComponent<RectTransform>().localPosition;
	}
	public void lvl10()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level10)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level10";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition=btn10.GetComponent<RectTransform>().localPosition;
	}
	public void lvl11()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level11)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level11";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition=btn11.GetComponent<RectTransform>().localPosition;
	}
	public void lvl12()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt ("completed")>=(int)Levels.Level12)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level12";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition=btn12.GetComponent<RectTransform>().localPosition;
	}
	
	/// <summary>
	/// Leaves the screen only when a level name is set; the level itself is not loaded here but
	/// through the loading scene.
	/// </summary>
	public void next()
	{
		print("clicked");
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		if(loadlevel!=null)
		{
			print("completed");
			lodscean();
		}
		
	}
	
	/// <summary>
	/// Clearing loadlevel after requesting the Store scene means next() does nothing until Start or
	/// a level button sets a name again.
	/// </summary>
	public void back()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource>().PlayOneShot(btnsound);	
		}
		Application.LoadLevel("Store");
		loadlevel=null;
	}


	public void lodscean()
	{
		Application.LoadLevel("loadingScene");
	}
	
	/// <summary>
	/// Slides the panel back to the right half only when it is on the left; the arrow swap mirrors
	/// Right(), so repeated taps have no further effect.
	/// </summary>
	public void Left()
	{
		if (panelPosition== "Left") {
			LevelSelectionPanel.GetComponent<Animation> ().Play("panelAnimationRight");
			rightArrowfade.SetActive(false);
			rightarrowbtn.SetActive(true);
			leftarrowbtn.SetActive(false);
			leftArrowfade.SetActive(true);
			panelPosition="Right";
		}
		
	}
	/// <summary>
	/// Plays the leftward slide only from the Right state and records Left, which stops the
	/// animation from replaying on repeated taps.
	/// </summary>
	public void Right()
	{
		if (panelPosition == "Right") {
			LevelSelectionPanel.GetComponent<Animation> ().Play ("panelanimationLeft");
			rightArrowfade.SetActive (true);
			rightarrowbtn.SetActive (false);
			leftarrowbtn.SetActive (true);
			leftArrowfade.SetActive (false);
			panelPosition = "Left";
		}
	}
}
