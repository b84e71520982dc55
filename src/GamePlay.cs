/*
 * Runs one game level whose scene build index, 1 to 12, sets the target count. Start resets
 * health, end flags, Time.timeScale and panel alphas, and shows the model and texture picked by
 * MainMenu.selectLiontexture. Update drains health, refills it while TargetScript.CaughtEnemy is
 * set, and ends the level when health falls below zero or no targets remain. Either end goes
 * through CamerarotateFunction, which plays the Die clip once and swaps to the orbit camera; three
 * seconds later a coroutine freezes time and shows a result panel. A win records a PlayerPrefs key
 * chosen by level and skin value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using ChartboostSDK; 


/// <summary>
/// Expects active scene objects named GamePlayPanel, LaveledFailed, PausedPanel, LaveledSuccess,
/// CloudeHintPanel and CommingSoonPanel, each with a UIPanel, and NGUICamera with an AudioSource.
/// The methods here look them up by name through GameObject.Find, which returns only active
/// objects, so these panels are hidden by alpha and never deactivated.
/// </summary>
public class GamePlay : MonoBehaviour {


    /// <summary>
    /// Material whose mainTexture Start replaces with the entry of Liontextures picked by the skin
    /// value.
    /// </summary>
    public Material LionforchangeTexture;
    /// <summary>
    /// Indexed by MainMenu.selectLiontexture: slot 0 goes with ChildLion, slots 1 to 3 with
    /// ChildLioness.
    /// </summary>
    public Texture[] Liontextures;


    /// <summary>
    /// For skin values 0 to 3, Start leaves exactly one of ChildLion and ChildLioness active.
    /// </summary>
    public GameObject ChildLion;
    public GameObject ChildLioness;


    /// <summary>
    /// Must carry CAMRotateArroundLion and CamFollowLion components; the level end turns the first
    /// on and the second off.
    /// </summary>
    public GameObject LionMainCamera;
    /// <summary>
    /// Must carry an ETCJoystick. The object is deactivated on pause and at level end, and at level
    /// end its X and Y axes are also disabled.
    /// </summary>
    public GameObject ETJoyStick;

    /// <summary>
    /// Played on Lion by name at either level end, so Lion's Animation component must hold a clip
    /// with this clip's name.
    /// </summary>
    public AnimationClip Die;
    public GameObject Lion;
    /// <summary>
    /// Holds 0 until Start sets it to 1, so no win or loss check in Update can pass before Start
    /// has run.
    /// </summary>
    int Dianimationplayonce;

    /// <summary>
    /// Static, so it outlives a scene load and other classes can read it; Start puts it back to 10,
    /// the full value, since the bar shows it divided by 10.
    /// </summary>
    public static float palyerhealth;
    /// <summary>
    /// Its fillAmount is health divided by 10, and Update also reads last frame's fillAmount to
    /// decide whether to refill.
    /// </summary>
    public UISprite playerBloodbar;

    /// <summary>
    /// True only during the roughly three seconds between an ending and the orbit stopping; Start
    /// sets both false.
    /// </summary>
    public bool LevelFailed,LevelComplete;

    /// <summary>
    /// Shows the remaining target count as text.
    /// </summary>
    public UILabel EnemyesLabel;
    /// <summary>
    /// Targets still to catch. Start sets it per scene, EnemyDeadDecrement lowers it, and a value
    /// of 0 or less lets Update declare a win.
    /// </summary>
    public int TotalEnmyes;

    /// <summary>
    /// True from Start until the first Update, which shows the hint panel once.
    /// </summary>
    public bool ShowHintPanel;
    public UILabel HintLabel;

    /// <summary>
    /// Turned on while the play view is visible and off whenever a result or pause panel covers it.
    /// </summary>
    public GameObject KGFMAPSystemOBJ;

	// Use this for initialization
	void Start () {

        // Scene indexes 1 to 12 give target counts 1, 2, 3, 4, 4, 5, 5, 5, 6, 7, 8 and 10; for
        // example index 9 sets 6. Any other index runs no block, so TotalEnmyes keeps its
        // Inspector value and HintLabel its current text.
        if(Application.loadedLevel == 1)
        {
            TotalEnmyes = 1;
            HintLabel.text = "Caught 1 Target For Lion best Feed !";
        }
        if (Application.loadedLevel == 2)
        {
            HintLabel.text = "Caught 2 Sheeps For Lion best Feed !";
            TotalEnmyes = 2;
        }
        if (Application.loadedLevel == 3)
        {
            HintLabel.text = "Caught 3 Goat For Lion best Feed !";
            TotalEnmyes = 3;
        }
        if (Application.loadedLevel == 4)
        {
            HintLabel.text = "Caught 4 Stag For Lion best Feed !";
            TotalEnmyes = 4;
        }

        if (Application.loadedLevel == 5)
        {
            // Scene 5 keeps the count of 4 used by scene 4.
            HintLabel.text = "Caught 4 Humans For Lion best Feed !";
            TotalEnmyes = 4;
        }

        if (Application.loadedLevel == 6)
        {
            HintLabel.text = "Caught 5 Sheeps For Lion best Feed !";
            TotalEnmyes = 5;
        }
        if (Application.loadedLevel == 7)
        {
            HintLabel.text = "Caught 5 Goat For Lion best Feed !";
            TotalEnmyes = 5;
        }
        if (Application.loadedLevel == 8)
        {
            HintLabel.text = "Caught 5 Stag For Lion best Feed !";
            TotalEnmyes = 5;
        }
        if (Application.loadedLevel == 9)
        {
            HintLabel.text = "Caught 6 Different Targets For Lion best Feed !";
            // From scene 9 on, the hint asks for mixed targets.
            TotalEnmyes = 6;
        }
        if (Application.loadedLevel == 10)
        {
            HintLabel.text = "Caught 7 Different Targets For Lion best Feed !";
            TotalEnmyes = 7;
        }
        if (Application.loadedLevel == 11)
        {
            HintLabel.text = "Caught 8 Different Targets For Lion best Feed !";
            TotalEnmyes = 8;
        }
        if (Application.loadedLevel == 12)
        {
            HintLabel.text = "Caught 10 Different Targets For Lion best Feed !";
            TotalEnmyes = 10;
        }
 
            // Asks the Chartboost SDK to preload an interstitial and a rewarded video at the
            // default location; nothing in this class shows either of them.
            Chartboost.cacheInterstitial(CBLocation.Default);

            Chartboost.cacheRewardedVideo(CBLocation.Default);




       

        // Adding string.Empty turns the int into its digits, so a count of 5 shows as 5.
        EnemyesLabel.text = TotalEnmyes + string.Empty;
        palyerhealth = 10;

        LevelFailed = false;
        LevelComplete = false;

        // Level ends and PauseButton set Time.timeScale to 0, and that value outlasts a scene
        // load, so a level reached through NextButton would otherwise start frozen.
        Time.timeScale = 1;

        // Set to 1 so the death animation in CamerarotateFunction can play once in this level. It
        // is changed to 2 after it plays, and the win and loss checks in Update run only while it
        // is 1, so a level ends once.
        Dianimationplayonce = 1;

        // The result coroutines and PauseButton turn this object off again, and ResumeButton turns
        // it back on.
        KGFMAPSystemOBJ.SetActive(true);

        // changeing of texture of lions


        if (MainMenu.selectLiontexture == 0)
        {
            // Skin value 0 shows the lion model with texture slot 0; the same value selects keys 1
            // to 12 in Update.
            ChildLion.SetActive(true);
            ChildLioness.SetActive(false);

            // Assigning mainTexture changes the Material object itself, so every renderer sharing
            // LionforchangeTexture shows the new texture.
            LionforchangeTexture.mainTexture = Liontextures[0];
        }

        // Skin values 1, 2 and 3 turn on the lioness model and use texture slots 1, 2 and 3.
        // Liontextures must hold at least four entries.
        if (MainMenu.selectLiontexture == 1)
        {
            ChildLion.SetActive(false);
            ChildLioness.SetActive(true);

            LionforchangeTexture.mainTexture = Liontextures[1];
        }

        if (MainMenu.selectLiontexture == 2)
        {
            ChildLion.SetActive(false);
            ChildLioness.SetActive(true);

            LionforchangeTexture.mainTexture = Liontextures[2];
        }

        if (MainMenu.selectLiontexture == 3)
        {
            ChildLion.SetActive(false);
            ChildLioness.SetActive(true);

            LionforchangeTexture.mainTexture = Liontextures[3];
        }

        // Update reads this on its first frame to show the hint panel.
        ShowHintPanel = true;

        // Panels are shown and hidden by alpha only; they stay active, which keeps later
        // GameObject.Find calls on their names working.
        GameObject.Find("GamePlayPanel").GetComponent<UIPanel>().alpha = 1;
        GameObject.Find("LaveledFailed").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("PausedPanel").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("LaveledSuccess").GetComponent<UIPanel>().alpha = 0;

        // The hint and coming-soon panels start hidden; the hint appears on the first Update.
        GameObject.Find("CloudeHintPanel").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha = 0;

    }
	
	// Update is called once per frame
	void Update () {

        // Drains 0.05 per second of scaled time, so full health of 10 lasts 200 seconds with no
        // refill. While Time.timeScale is 0, deltaTime is 0 and nothing drains.
        palyerhealth -= Time.deltaTime * 0.05f;

        // TargetScript.CaughtEnemy is a static flag of another class; while it stays true, the
        // refill below runs every frame.
        if (TargetScript.CaughtEnemy)
        {
            // fillAmount still holds last frame's health divided by 10, so the refill stops on the
            // frame after the bar reached 1.
            if(playerBloodbar.fillAmount < 1)
            {
                // The refill is per frame, not per second, so its rate depends on frame rate. With
                // both drains, 60 fps nets about +0.091 a frame, 5.45 a second, and 30 fps about
                // +0.082 a frame, 2.45 a second; from 5 at 60 fps the bar fills in about 55
                // frames.
                palyerhealth += 0.1f;
                palyerhealth -= Time.deltaTime * 0.5f;
            }
        }
            
        // Maps health 0 to 10 onto the bar's 0 to 1; health 7.5 gives 0.75.
        playerBloodbar.fillAmount = palyerhealth / 10;

        // Health below zero ends the level once: CamerarotateFunction, called below in this same
        // frame, sets Dianimationplayonce to 2.
        if(palyerhealth < 0 && Dianimationplayonce == 1)
        {
            // The failed panel comes after 3 seconds of scaled time, so the death clip and orbit
            // run first.
            StartCoroutine(waitForLevelFailed());
            // The coroutine yields at once, so setting the flag after starting it changes nothing
            // in this frame.
            LevelFailed = true;
        }

        // Both flags are cleared by waitForcameraRotateEnd after 3 seconds. Until then,
        // CamerarotateFunction is called every frame; it starts waitForcameraRotateEnd once.
        if(LevelFailed == true || LevelComplete == true)
        {
            CamerarotateFunction();
        }


        // Skin value 0 blocks: each scene index 1 to 12 writes its own key, holding the numbers 1
        // to 12 in order.
        if(Application.loadedLevel == 1)
        {
            // Winning needs every target gone, health still above zero and a level not yet ended.
            // Health is checked again here because the drain above may already have taken it below
            // zero during this frame.
            if(TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {

                // The success panel appears 3 seconds later, after the orbit has run.
                StartCoroutine(waitForLevelSuccessfull());

                // Update has already passed its call to CamerarotateFunction this frame, so the
                // Die clip, the orbit and the flag value 2 follow on the next frame.
                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                // PlayerPrefs.GetInt returns 0 for a key never set, so the first win stores 1; the
                // stored value is never lowered, so winning again writes nothing.
                if (PlayerPrefs.GetInt("PPOne") < 1)
                {
                    PlayerPrefs.SetInt("PPOne", 1);
                }


            }
        }
        // Each later scene repeats the scene 1 test; only the key name and the stored number
        // change.
        if (Application.loadedLevel == 2)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwo") < 2)
                {
                    PlayerPrefs.SetInt("PPTwo", 2);
                }
            }
        }
        if (Application.loadedLevel == 3)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThree") < 3)
                {
                    PlayerPrefs.SetInt("PPThree", 3);
                }
            }
        }
        if (Application.loadedLevel == 4)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFour") < 4)
                {
                    PlayerPrefs.SetInt("PPFour", 4);
                }
            }
        }


        if (Application.loadedLevel == 5)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            { 
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFive") < 5)
                {
                    PlayerPrefs.SetInt("PPFive", 5);
                }
            }
        }
        if (Application.loadedLevel == 6)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPSix") < 6)
                {
                    PlayerPrefs.SetInt("PPSix", 6);
                }
            }
        }
        if (Application.loadedLevel == 7)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPSeven") < 7)
                {
                    PlayerPrefs.SetInt("PPSeven", 7);
                }
            }
        }
        if (Application.loadedLevel == 8)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPEight") < 8)
                {
                    PlayerPrefs.SetInt("PPEight", 8);
                }
            }
        }

        if (Application.loadedLevel == 9)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPNine") < 9)
                {
                    PlayerPrefs.SetInt("PPNine", 9);
                }
            }
        }
        if (Application.loadedLevel == 10)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTen") < 10)
                {
                    PlayerPrefs.SetInt("PPTen", 10);
                }
            }
        }
        if (Application.loadedLevel == 11)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPEleven") < 11)
                {
                    PlayerPrefs.SetInt("PPEleven", 11);
                }
            }
        }
        if (Application.loadedLevel == 12)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 0 && Dianimationplayonce == 1)
            {
                // Scene 12 is the last index handled, so it uses the coroutine that shows
                // CommingSoonPanel in place of the success panel.
                StartCoroutine(waitForLevelSuccessfull12());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwelve") < 12)
                {
                    PlayerPrefs.SetInt("PPTwelve", 12);
                }
            }
        }



        // These blocks run only for skin value 1, which keeps its own run of keys, 13 to 24.
        if (Application.loadedLevel == 1)
        {
            // Same win test as the skin 0 blocks, with skin value 1.
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirteen") < 13)
                {
                    PlayerPrefs.SetInt("PPThirteen", 13);
                }


            }
        }
        if (Application.loadedLevel == 2)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFourteen") < 14)
                {
                    PlayerPrefs.SetInt("PPFourteen", 14);
                }
            }
        }
        if (Application.loadedLevel == 3)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFifteen") < 15)
                {
                    PlayerPrefs.SetInt("PPFifteen", 15);
                }
            }
        }
        if (Application.loadedLevel == 4)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPSixteen") < 16)
                {
                    PlayerPrefs.SetInt("PPSixteen", 16);
                }
            }
        }


        if (Application.loadedLevel == 5)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPSeventeen") < 17)
                {
                    PlayerPrefs.SetInt("PPSeventeen", 17);
                }
            }
        }
        if (Application.loadedLevel == 6)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPEighteen") < 18)
                {
                    PlayerPrefs.SetInt("PPEighteen", 18);
                }
            }
        }
        if (Application.loadedLevel == 7)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPNinteen") < 19)
                {
                    PlayerPrefs.SetInt("PPNinteen", 19);
                }
            }
        }
        if (Application.loadedLevel == 8)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwenty") < 20)
                {
                    PlayerPrefs.SetInt("PPTwenty", 20);
                }
            }
        }

        if (Application.loadedLevel == 9)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwentyOne") < 21)
                {
                    PlayerPrefs.SetInt("PPTwentyOne", 21);
                }
            }
        }
        if (Application.loadedLevel == 10)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwentyTwo") < 22)
                {
                    PlayerPrefs.SetInt("PPTwentyTwo", 22);
                }
            }
        }
        if (Application.loadedLevel == 11)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwentyThree") < 23)
                {
                    PlayerPrefs.SetInt("PPTwentyThree", 23);
                }
            }
        }
        if (Application.loadedLevel == 12)
        {
            // Like the other scene 12 blocks, this uses the coming-soon coroutine, here with key
            // value 24.
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 1 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull12());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwentyFour") < 24)
                {
                    PlayerPrefs.SetInt("PPTwentyFour", 24);
                }
            }
        }





        // These blocks run only for skin value 2, which keeps its own run of keys, 25 to 36.
        if (Application.loadedLevel == 1)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwentyFive") < 25)
                {
                    PlayerPrefs.SetInt("PPTwentyFive", 25);
                }


            }
        }

        if (Application.loadedLevel == 2)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwentySix") < 26)
                {
                    PlayerPrefs.SetInt("PPTwentySix", 26);
                }
            }
        }
        if (Application.loadedLevel == 3)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwentySeven") < 27)
                {
                    PlayerPrefs.SetInt("PPTwentySeven", 27);
                }
            }
        }
        if (Application.loadedLevel == 4)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwentyEight") < 28)
                {
                    PlayerPrefs.SetInt("PPTwentyEight", 28);
                }
            }
        }


        if (Application.loadedLevel == 5)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPTwentyNine") < 29)
                {
                    PlayerPrefs.SetInt("PPTwentyNine", 29);
                }
            }
        }
        if (Application.loadedLevel == 6)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirty") < 30)
                {
                    PlayerPrefs.SetInt("PPThirty", 30);
                }
            }
        }
        if (Application.loadedLevel == 7)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirtyOne") < 31)
                {
                    PlayerPrefs.SetInt("PPThirtyOne", 31);
                }
            }
        }
        if (Application.loadedLevel == 8)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirtyTwo") < 32)
                {
                    PlayerPrefs.SetInt("PPThirtyTwo", 32);
                }
            }
        }

        if (Application.loadedLevel == 9)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirtyThree") < 33)
                {
                    PlayerPrefs.SetInt("PPThirtyThree", 33);
                }
            }
        }
        if (Application.loadedLevel == 10)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirtyFour") < 34)
                {
                    PlayerPrefs.SetInt("PPThirtyFour", 34);
                }
            }
        }
        if (Application.loadedLevel == 11)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirtyFive") < 35)
                {
                    PlayerPrefs.SetInt("PPThirtyFive", 35);
                }
            }
        }
        if (Application.loadedLevel == 12)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 2 && Dianimationplayonce == 1)
            {
                // Scene 12 with skin value 2 also goes to the coming-soon coroutine.
                StartCoroutine(waitForLevelSuccessfull12());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirtySix") < 36)
                {
                    PlayerPrefs.SetInt("PPThirtySix", 36);
                }
            }
        }


        // These blocks run only for skin value 3, which keeps its own run of keys, 37 to 48.
        if (Application.loadedLevel == 1)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirtySeven") < 37)
                {
                    PlayerPrefs.SetInt("PPThirtySeven", 37);
                }


            }
        }
        if (Application.loadedLevel == 2)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirtyEight") < 38)
                {
                    PlayerPrefs.SetInt("PPThirtyEight", 38);
                }
            }
        }
        if (Application.loadedLevel == 3)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPThirtyNine") < 39)
                {
                    PlayerPrefs.SetInt("PPThirtyNine", 39);
                }
            }
        }
        if (Application.loadedLevel == 4)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPForty") < 40)
                {
                    PlayerPrefs.SetInt("PPForty", 40);
                }
            }
        }


        if (Application.loadedLevel == 5)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFortyOne") < 41)
                {
                    PlayerPrefs.SetInt("PPFortyOne", 41);
                }
            }
        }
        if (Application.loadedLevel == 6)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFortyTwo") < 42)
                {
                    PlayerPrefs.SetInt("PPFortyTwo", 42);
                }
            }
        }
        if (Application.loadedLevel == 7)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFortyThree") < 43)
                {
                    PlayerPrefs.SetInt("PPFortyThree", 43);
                }
            }
        }
        if (Application.loadedLevel == 8)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFortyFour") < 44)
                {
                    PlayerPrefs.SetInt("PPFortyFour", 44);
                }
            }
        }

        if (Application.loadedLevel == 9)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFortyFive") < 45)
                {
                    PlayerPrefs.SetInt("PPFortyFive", 45);
                }
            }
        }
        if (Application.loadedLevel == 10)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFortySix") < 46)
                {
                    PlayerPrefs.SetInt("PPFortySix", 46);
                }
            }
        }
        if (Application.loadedLevel == 11)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                StartCoroutine(waitForLevelSuccessfull());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFortySeven") < 47)
                {
                    PlayerPrefs.SetInt("PPFortySeven", 47);
                }
            }
        }
        if (Application.loadedLevel == 12)
        {
            if (TotalEnmyes <= 0 && palyerhealth > 0 && MainMenu.selectLiontexture == 3 && Dianimationplayonce == 1)
            {
                // Scene 12 with skin value 3 also goes to the coming-soon coroutine.
                StartCoroutine(waitForLevelSuccessfull12());

                LevelComplete = true;

                EnemyesLabel.text = TotalEnmyes + "0";

                if (PlayerPrefs.GetInt("PPFortyEight") < 48)
                {
                    PlayerPrefs.SetInt("PPFortyEight", 48);
                }
            }
        }



        // This runs on the first frame of the level; waitforHintPanelShow hides the panel 4
        // seconds later.
        if (ShowHintPanel)
        {
            // Shown on the first frame after Start.
            GameObject.Find("CloudeHintPanel").GetComponent<UIPanel>().alpha = 1;
            StartCoroutine(waitforHintPanelShow());
            // Cleared at once, so the panel is shown and timed only once per level; the
            // coroutine's own clear comes 4 seconds later.
            ShowHintPanel = false;
        }

    }

    public void CamerarotateFunction()
    {
        // Called every frame while a flag is set, so these enable and disable calls repeat each
        // frame; only the clip and the timer below are guarded.
        LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = true;
        LionMainCamera.GetComponent<CamFollowLion>().enabled = false;

        // Both joystick axes are disabled as well as the object being deactivated below.
        ETJoyStick.GetComponent<ETCJoystick>().axisY.enable = false;
        ETJoyStick.GetComponent<ETCJoystick>().axisX.enable = false;

        // Update calls this every frame while a flag is set. Without this guard the Die clip would
        // restart, and the end of the orbit be timed again, every frame.
        if(Dianimationplayonce == 1)
        {
            // Plays for a win as well as a loss, since both flags lead here.
            Lion.GetComponent<Animation>().Play(Die.name);
            Dianimationplayonce = 2;
            // Runs alongside the result coroutine started by Update, which also waits 3 seconds.
            // For a loss both start in the same frame; for a win the result coroutine starts one
            // frame earlier.
            StartCoroutine(waitForcameraRotateEnd());
        }

        // Repeats every frame while a flag is set; in this class only ResumeButton turns the
        // joystick object on again.
        ETJoyStick.SetActive(false);

    }

    /// <summary>
    /// Stops the orbit after 3 seconds and clears both flags, which stops Update calling
    /// CamerarotateFunction. The win and loss checks in Update do not set them again, since the
    /// level has ended.
    /// </summary>
    IEnumerator waitForcameraRotateEnd()
    {
        yield return new WaitForSeconds(3f);
        // Neither this coroutine nor the result coroutines turn CamFollowLion back on, so after
        // the ending both camera components stay off.
        LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = false;
        LevelFailed = false;
        LevelComplete = false;

    }

    /// <summary>
    /// Started by Update on the frame health first drops below zero. It waits 3 seconds of scaled
    /// time, so a pause during the wait delays it.
    /// </summary>
    IEnumerator waitForLevelFailed()
    {
        yield return new WaitForSeconds(3f);

        SoundOff();

        // Freezes scaled time, which stops the health drain and holds every pending
        // WaitForSeconds, such as a running hint timer; RestartButton and ResumeButton set it back
        // to 1.
        Time.timeScale = 0;

        // Hides the play view and the pause panel so only the failed panel shows, even if the
        // pause panel was up.
        GameObject.Find("GamePlayPanel").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("PausedPanel").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("LaveledFailed").GetComponent<UIPanel>().alpha = 1;
        GameObject.Find("LaveledSuccess").GetComponent<UIPanel>().alpha = 0;

        KGFMAPSystemOBJ.SetActive(false);

        // Called after the panel switch, with time already frozen.
        admobnew.showinerstial();

        LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = false;

    }

    /// <summary>
    /// Used by the win checks for scenes 1 to 11. It waits, mutes and freezes like
    /// waitForLevelFailed, then shows LaveledSuccess.
    /// </summary>
    IEnumerator waitForLevelSuccessfull()
    {
        yield return new WaitForSeconds(3f);

        SoundOff();

        Time.timeScale = 0;

        GameObject.Find("GamePlayPanel").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("PausedPanel").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("LaveledFailed").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("LaveledSuccess").GetComponent<UIPanel>().alpha = 1;
        // CommingSoonPanel, which only the scene 12 coroutine shows, is hidden here.
        GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha = 0;

        LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = false;
        KGFMAPSystemOBJ.SetActive(false);

        admobnew.showinerstial();
    }

    /// <summary>
    /// The scene 12 counterpart of waitForLevelSuccessfull. It shows CommingSoonPanel, keeps
    /// LaveledSuccess hidden, and makes no admobnew call.
    /// </summary>
    IEnumerator waitForLevelSuccessfull12()
    {
        yield return new WaitForSeconds(3f);

        SoundOff();

        Time.timeScale = 0;

        GameObject.Find("GamePlayPanel").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("PausedPanel").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("LaveledFailed").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("LaveledSuccess").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha = 1;

        LionMainCamera.GetComponent<CAMRotateArroundLion>().enabled = false;
        KGFMAPSystemOBJ.SetActive(false);
    }

    /// <summary>
    /// Has no lower bound: extra calls take the count below zero, for example 0 to -1, and the win
    /// check's &lt;= 0 still holds.
    /// </summary>
    public void EnemyDeadDecrement()
    {
        TotalEnmyes--;
        // The label follows the count at once; for example 3 becomes 2.
        EnemyesLabel.text = TotalEnmyes + string.Empty;
    }



    //============================================ buttons

    public void PauseButton()
    {
        // Freezing time makes deltaTime 0, so health does not drain. It also holds WaitForSeconds
        // coroutines, such as the 4 second hint timer or a pending result panel, until
        // ResumeButton sets it back to 1.
        Time.timeScale = 0;

        SoundOff();

        // The joystick object is hidden while paused and shown again by ResumeButton.
        ETJoyStick.SetActive(false);

        GameObject.Find("GamePlayPanel").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("PausedPanel").GetComponent<UIPanel>().alpha = 1;
        GameObject.Find("LaveledFailed").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("LaveledSuccess").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha = 0;

        KGFMAPSystemOBJ.SetActive(false);
        admobnew.showinerstial();
        
    }
    /// <summary>
    /// Reverses PauseButton step by step, after first calling AdController.initAdWithSectionId and
    /// AdController.loadAd.
    /// </summary>
    public void ResumeButton()
    {
        AdController.initAdWithSectionId("YOUR_SECTION_ID", AdController.TYPE_DISPLAY);
        AdController.loadAd();

        Time.timeScale = 1;

        // Undoes the mute set by PauseButton.
        SoundOn();

        ETJoyStick.SetActive(true);

        GameObject.Find("GamePlayPanel").GetComponent<UIPanel>().alpha = 1;
        GameObject.Find("PausedPanel").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("LaveledFailed").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("LaveledSuccess").GetComponent<UIPanel>().alpha = 0;
        GameObject.Find("CommingSoonPanel").GetComponent<UIPanel>().alpha = 0;

        KGFMAPSystemOBJ.SetActive(true);


    }

    public void MainmenuButton()
    {
        // Loads scene 0. Time.timeScale is not reset here, so it carries into that scene as it was
        // when the button was pressed.
        Application.LoadLevel(0);

        admobnew.showinerstial();


    }
    public void RestartButton()
    {
        // Start in the reloaded scene also sets it to 1 and restores health, flags and panels.
        Time.timeScale = 1;

        // Reloads the same build index, which runs Start again with a fresh target count and full
        // health.
        Application.LoadLevel(Application.loadedLevel);

        admobnew.showinerstial();

    }

    public void NextButton()
    {
        // Loads the next build index; from scene 12 this asks for index 13, which Start's table
        // does not cover. Time.timeScale stays at 0 until that scene's Start sets it to 1.
        Application.LoadLevel(Application.loadedLevel+1);
        admobnew.showinerstial();


    }

    //=================================== RateAndIcons

    public void RateButton()
    {
        // Opens a fixed store address with Application.OpenURL; the platform picks the app that
        // handles it.
        Application.OpenURL("market://details?id=com.gartera.dev.angrylioncityattack");
    }

    /// <summary>
    /// Icon1 to Icon6 each open one fixed store address, the same way RateButton does.
    /// </summary>
    public void Icon1()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.draggonwarriorattack");
    }
    public void Icon2()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.lonesniperarmyshooterwinter");
    }

    public void Icon3()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.bankrobbery.crime.scene");
    }
    public void Icon4()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.jail.breakout.prison&hl=en");
    }
    public void Icon5()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.elitecommandosnipermission");
    }
    public void Icon6()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.crocodileattacksim");
    }





    /// <summary>
    /// Started once from Update. It waits 4 seconds of scaled time, so a pause within that span
    /// keeps the hint up until play resumes.
    /// </summary>
    IEnumerator waitforHintPanelShow()
    {
        yield return new WaitForSeconds(4f);

        // Hides the hint by alpha only, so the panel stays active and can still be found by name.
        GameObject.Find("CloudeHintPanel").GetComponent<UIPanel>().alpha = 0;

        ShowHintPanel = false;
    }

    //======================================== sound on off

    public void SoundOn()
    {
        // Unmutes only the AudioSource on NGUICamera; other sources in the scene are not touched
        // here.
        GameObject.Find("NGUICamera").GetComponent<AudioSource>().mute = false;
    }
    public void SoundOff()
    {
        // Called by PauseButton and by the failed and success coroutines before time is frozen.
        GameObject.Find("NGUICamera").GetComponent<AudioSource>().mute = true;
    }
}
