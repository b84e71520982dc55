/*
 * Runs the main menu scene's UI by switching eight named panels on and off through their UIPanel
 * alpha. Each public method is a button handler that shows one panel and hides the other seven.
 * The flow runs from the main menu, through Play, to a selection panel, then through one of four
 * select buttons to a level panel, and a Level method then loads a scene by build index. Start
 * also reads saved PlayerPrefs integers to switch off entries in levels and levels13, and the
 * select buttons store their choice in the static selectLiontexture before any scene load.
 */
using UnityEngine;


/// <summary>
/// Each panel is found by name with GameObject.Find on every call, so each panel object must stay
/// active under exactly the names used here. GameObject.Find does not return inactive objects,
/// which is why panels are hidden with alpha 0 instead of SetActive(false).
/// </summary>
public class MainMenu : MonoBehaviour {

	// Use this for initialization

	 

	public GameObject[] levels;
	/// <summary>
	/// Read only in Start, by indexes 0 to 3, once for every twelfth entry of levels, so it needs
	/// at least four elements or Start throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] levels13;
	public GameObject  PlayButton;
	/// <summary>
	/// Set to 0, 1, 2 or 3 by Lion1SelecButton to Lion4SelectButton. Being static, it belongs to
	/// the class and not to this component, so its value stays readable after Application.LoadLevel
	/// replaces this scene.
	/// </summary>
	public static int selectLiontexture;
	
	/// <summary>
	/// Shows the main menu panel, hides the rest, and then applies the saved progress flags to the
	/// level objects.
	/// </summary>
	void Start () {
		// Play moves this tween back with PlayReverse, and each handler that returns to the main
		// menu plays it forward again, so the button's position follows whether the main menu is
		// showing.
		PlayButton.GetComponent<TweenPosition>().PlayForward();
		// All three ad calls use the default location: the interstitial is cached and then shown
		// at once in the same frame, and the more-apps content is cached after that.
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
		ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default);
		// timeScale is static and carries over between scene loads, so setting it to 1 here stops
		// anything driven by scaled time from staying frozen or sped up if another scene changed
		// it.
		Time.timeScale = 1;
		
		// Only the main menu panel starts visible, and the other seven start at alpha 0 whatever
		// the scene was saved with.
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=1;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;
		
		
		
		 
		// Each key is compared with its own number, so key n equal to n switches off levels[n -
		// 1]. For example, PPFive stored as 5 hides levels[4], while PPFive stored as 4 hides
		// nothing. GetInt returns 0 for a missing key, which matches none of these checks, so on a
		// first run every entry stays active. The 48 checks do not depend on each other, and
		// levels needs at least 48 elements.
		if (PlayerPrefs.GetInt("PPOne") == 1)
		{
		levels[0].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPTwo") == 2)
		{
		levels[1].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPThree") == 3)
		{
		levels[2].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPFour") == 4)
		{
		levels[3].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPFive") == 5)
		{
		levels[4].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPSix") == 6)
		{
		levels[5].SetActive(false);
		}
	
	
		if (PlayerPrefs.GetInt("PPSeven") == 7)
		{
		levels[6].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPEight") == 8)
		{
		levels[7].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPNine") == 9)
		{
		levels[8].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPTen") == 10)
		{
		levels[9].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPEleven") == 11)
		{
		levels[10].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPTwelve") == 12)
		{
		// At 12, 24, 36 and 48 a matching levels13 entry is switched off as well, from levels13[0]
		// to levels13[3], so each block of twelve levels pairs with one levels13 object.
		levels[11].SetActive(false);
		levels13[0].SetActive(false);
		}
		
	if (PlayerPrefs.GetInt("PPThirteen") == 13)
		{
		levels[12].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPFourteen") == 14)
		{
		levels[13].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPFifteen") == 15)
		{
		levels[14].SetActive(false);
		}			
		if (PlayerPrefs.GetInt("PPSixteen") == 16)
		{
		levels[15].SetActive(false);
		}			
		if (PlayerPrefs.GetInt("PPSeventeen") == 17)
		{
		levels[16].SetActive(false);
		}			
		if (PlayerPrefs.GetInt("PPEighteen") == 18)
		{
		levels[17].SetActive(false);
		}			
		// Keys are matched as exact strings, so code that writes these values must use the same
		// spelling, this one included.
		if (PlayerPrefs.GetInt("PPNinteen") == 19)
		{
		levels[18].SetActive(false);
		}			
		if (PlayerPrefs.GetInt("PPTwenty") == 20)
		{
		levels[19].SetActive(false);
		}		
		
		if (PlayerPrefs.GetInt("PPTwentyOne") == 21)
		{
		levels[20].SetActive(false);
		}
	    if (PlayerPrefs.GetInt("PPTwentyTwo") == 22)
		{
		levels[21].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPTwentyThree") == 23)
		{
		levels[22].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPTwentyFour") == 24)
		{
		levels[23].SetActive(false);
		levels13[1].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPTwentyFive") == 25)
		{
		levels[24].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPTwentySix") == 26)
		{
		levels[25].SetActive(false);
		}
			
		if (PlayerPrefs.GetInt("PPTwentySeven") == 27)
		{
		levels[26].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPTwentyEight") == 28)
		{
		levels[27].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPTwentyNine") == 29)
		{
		levels[28].SetActive(false);
		}			
		if (PlayerPrefs.GetInt("PPThirty") == 30)
		{
		levels[29].SetActive(false);
		}	
			if (PlayerPrefs.GetInt("PPThirtyOne") == 31)
		{
		levels[30].SetActive(false);
		}
						if (PlayerPrefs.GetInt("PPThirtyTwo") == 32)
		{
		levels[31].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPThirtyThree") == 33)
		{
		levels[32].SetActive(false);
		}
						if (PlayerPrefs.GetInt("PPThirtyFour") == 34)
		{
		levels[33].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPThirtyFive") == 35)
		{
		levels[34].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPThirtySix") == 36)
		{
		levels[35].SetActive(false);
		levels13[2].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPThirtySeven") == 37)
		{
		levels[36].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPThirtyEight") == 38)
		{
		levels[37].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPThirtyNine") == 39)
		{
		levels[38].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPForty") == 40)
		{
		levels[39].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPFortyOne") == 41)
		{
		levels[40].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPFortyTwo") == 42)
		{
		levels[41].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPFortyThree") == 43)
		{
		levels[42].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPFortyFour") == 44)
		{
		levels[43].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPFortyFive") == 45)
		{
		levels[44].SetActive(false);
		}			
		if (PlayerPrefs.GetInt("PPFortySix") == 46)
		{
		levels[45].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("PPFortySeven") == 47)
		{
		levels[46].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PPFortyEight") == 48)
		{
		levels[47].SetActive(false);
		// The last check maps key 48 to levels[47] and levels13[3], the highest indexes these
		// arrays are read at.
		levels13[3].SetActive(false);
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
		 
	
	
	/// <summary>
	/// Moves from the main menu to the selection panel and plays the button tween in reverse.
	/// LevelSelectionBackButton also leads back to this same panel.
	/// </summary>
	public void Play(){
		
		
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=1;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;
		
		PlayButton.GetComponent<TweenPosition>().PlayReverse();
		
		
	}
	
	
	/// <summary>
	/// Opens this game's store listing through the market: scheme, which relies on a handler on the
	/// device that accepts that scheme.
	/// </summary>
	public void Rate(){
		
		
			Application.OpenURL("market://details?id=com.examplestudio.angrycatrunattack");
	}
	
	
	/// <summary>
	/// Opens a store search for the publisher's apps through the same market: scheme.
	/// </summary>
	public void More(){
		
		Application.OpenURL("market://search?q=pub:Example+Studio");
	}
	
	
	/// <summary>
	/// Hands a web page address to the system through Application.OpenURL. The same holds for
	/// Twiter below.
	/// </summary>
	public void Facebook(){
		
		Application.OpenURL("https://www.facebook.com/ExampleStudio-000000000000000/");
	}
	
	
	public void Twiter(){
		
		Application.OpenURL("https://twitter.com/examplestudiogames");
	}
	
	
	/// <summary>
	/// Goes back from the selection panel to the main menu and plays the button tween forward,
	/// undoing the PlayReverse that Play started.
	/// </summary>
	public void LionSelectionbackbutton(){
		
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=1;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;			
		
		PlayButton.GetComponent<TweenPosition>().PlayForward();
	}
	
	/// <summary>
	/// Stores 0 in selectLiontexture and opens the first of four level panels. The three methods
	/// after this one do the same with 1, 2 and 3 and the Mode2, MOde3 and MOde4 panels, so choice
	/// n + 1 always pairs with value n.
	/// </summary>
	public void Lion1SelecButton(){
		
		
		selectLiontexture=0;
		
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=1;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;	
		
		
		
	}
	
	/// <summary>
	/// Note that the panel names are not spelled alike: this one uses "Mode2" and the other three
	/// use "MOde", and each name must match its scene object exactly.
	/// </summary>
	public void Lion2SelectButton(){
		
		selectLiontexture=1;
		
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=1;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=0;			
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;
		
		
	}
	
	public void Lion3SelectButton(){
		
		selectLiontexture=2;
		
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=1;
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;		
		
		 
	}
	
	
	public void Lion4SelectButton(){
		
		selectLiontexture=3;
		
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=1;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;
		 
	}
	
	
	/// <summary>
	/// Icon1 to Icon6 each open one fixed store listing through the market: scheme. They change no
	/// panel or saved state.
	/// </summary>
	public void Icon1(){
		
		
		Application.OpenURL("market://details?id=com.examplestudio.draggonwarriorattack");
	}
	
	
public void Icon2(){
		
		
		Application.OpenURL("market://details?id=com.examplestudio.lonesniperarmyshooterwinter");
	}
	

public void Icon3(){
		
		
		Application.OpenURL("market://details?id=com.examplestudio.bankrobbery.crime.scene");
	}
	
	
	public void Icon4(){
		
		
		Application.OpenURL("market://details?id=com.examplestudio.jail.breakout.prison&hl=en");
	}
	

public void Icon5(){
		
		
		Application.OpenURL("market://details?id=com.examplestudio.elitecommandosnipermission");
	}

public void Icon6(){
		
		
		Application.OpenURL("market://details?id=com.examplestudio.crocodileattacksim");
	}

	
	
	/// <summary>
	/// Returns from the coming-soon panel to the main menu, plays the button tween forward to
	/// match, and then calls admobnew.showinerstial after the panels are switched.
	/// </summary>
	public void BackCommingSoonPanelButton(){
		
		
		
		PlayButton.GetComponent<TweenPosition>().PlayForward();
		
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=1;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;			
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;
		admobnew.showinerstial();	
		
	}
	
	
	/// <summary>
	/// Shows only the coming-soon panel and loads no scene. This is the only handler that makes
	/// that panel visible.
	/// </summary>
	public void Level13Button(){
		
		
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=1;
		
	}
	
	
	/// <summary>
	/// Goes back from any of the four level panels to the shared selection panel. Unlike the
	/// handlers that show the main menu, it leaves PlayButton's tween alone.
	/// </summary>
	public void LevelSelectionBackButton(){
		
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=1;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;
		
	}


	/// <summary>
	/// Loads the scene at build index 1. Level2 to Level12 load indexes 2 to 12 in the same way, so
	/// the Build Settings order must put each level's scene at its matching index.
	/// </summary>
	public void Level1(){
		
		// LoadLevel returns before the panel changes below run, so this call still switches to the
		// loading panel while the new scene is being loaded.
		Application.LoadLevel(1);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;	
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;	
	}
	
	public void Level2(){
		
		Application.LoadLevel(2);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;		
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;	
	}
	
	
	public void Level3(){
		
		Application.LoadLevel(3);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;			
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;	
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;
	}
	
	
	public void Level4(){
		
		Application.LoadLevel(4);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;	
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;	
	}
	
	
	public void Level5(){
		
		Application.LoadLevel(5);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;	
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;	
	}
	
	
	public void Level6(){
		
		Application.LoadLevel(6);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;	
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;	
	}
	
	
	public void Level7(){
		
		Application.LoadLevel(7);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;		
	}
	
	
	public void Level8(){
		
		Application.LoadLevel(8);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;		
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;
		
	}
	
	
	public void Level9(){
		
		Application.LoadLevel(9);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;	
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;	
	}
	
	
	public void Level10(){
		
		Application.LoadLevel(10);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;	
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;	
	}
	
	
	public void Level11(){
		
		Application.LoadLevel(11);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;	
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;	
	}
	
	
	/// <summary>
	/// Twelve Level methods exist, from Level1 to Level12, while Start applies saved flags to 48
	/// levels entries. Any other level button would have to be added as a new method with its own
	/// build index.
	/// </summary>
	public void Level12(){
		
		Application.LoadLevel(12);
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LineSelectionPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMOde1").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanelMode2").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde3").GetComponent<UIPanel>().alpha=0;	
		GameObject.Find("LevelSelectionPanelMOde4").GetComponent<UIPanel>().alpha=0;		
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha=1;	
		GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha=0;
		
	}
	
	
}
