/*
 * Runs a Unity main menu that moves between a main screen, a settings screen, an exit prompt and
 * two selection panels, and lets the player browse ten teams and ten balls that unlock at goal
 * counts checked against a total read from PlayerPrefs. The public handler methods only toggle
 * screen objects, move the Teamno and Ballno indices within 1 to 10, and save choices. Update then
 * redraws the chosen item, its goal target and the select button every frame from that state. A
 * selection panel must first be opened through btnOpponents or btnBall, since those calls find its
 * text and button objects and load the goal total. Volume flows one way, from the slider into
 * AudioListener.volume each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Scene references set in the Inspector; each TeamN and BallN object displays one of the ten
    /// choices, and Update keeps exactly one per group active once its panel has been opened.
    /// VolumeSlider must carry a Slider component, because Update reads it every frame.
    /// </summary>
    public GameObject MainScreen, SettingScreen, ExitScreen, OpponentsPanel, BallPanel, VolumeSlider, Team1, Team2, Team3, Team4, Team5, Team6, Team7, Team8, Team9, Team10,
    Ball1, Ball2, Ball3, Ball4, Ball5, Ball6, Ball7, Ball8, Ball9, Ball10;
    /// <summary>
    /// These are found by name at runtime, not assigned, and stay null until the first btnOpponents
    /// or btnBall call. Update treats a non-null target text as the sign that that panel's objects
    /// are ready.
    /// </summary>
    GameObject btnSelect, btnSelectBall, TextTeamGoalTarget, TextTotalGoals;
    /// <summary>
    /// Teamno and Ballno start at 1 and are kept within 1 to 10 by the Next and Back handlers,
    /// which matches the ten cases in Update. TotalGoals holds the value loaded from PlayerPrefs at
    /// the latest panel opening; with no saved key it is 0, which still unlocks the first team and
    /// ball.
    /// </summary>
    int TotalGoals, UnlockTeamsTarget, Teamno = 1, Ballno = 1, Count;
    /// <summary>
    /// Ball counterparts of TextTeamGoalTarget and UnlockTeamsTarget; UnlockBallTarget is
    /// recomputed every frame from Ballno.
    /// </summary>
    GameObject TextBallGoalTarget;
    int UnlockBallTarget;

    void Start()
    {

    }

    /// <summary>
    /// Per frame: the Escape check, the team block, the ball block, then volume. Both selection
    /// blocks keep running after their panel closes, because the guards only test that the objects
    /// were once found; they then set active flags under a hidden panel, which shows nothing until
    /// the panel reopens.
    /// </summary>
    void Update()
    {
        // Opens the exit prompt from any screen. Exit closes the selection panels; SettingScreen stays.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Exit();
        }

        // Skipped until btnOpponents has found the target text, so the Team and btnSelect
        // references below are not used before then.
        if (TextTeamGoalTarget != null)
        {
            // Each branch activates one team object, deactivates the other nine, and sets that
            // team's target. A Teamno outside 1 to 10 matches no branch and leaves the objects and
            // UnlockTeamsTarget as last set.
            if (Teamno == 1)
            {
                Team1.SetActive(true);
                Team2.SetActive(false);
                Team3.SetActive(false);
                Team4.SetActive(false);
                Team5.SetActive(false);
                Team6.SetActive(false);
                Team7.SetActive(false);
                Team8.SetActive(false);
                Team9.SetActive(false);
                Team10.SetActive(false);
                // Team targets: team 1 costs 0, and team n from 2 on costs 20 times (n - 1), so
                // team 4 needs 60 and team 10 needs 180.
                UnlockTeamsTarget = 0;
                TextTeamGoalTarget.GetComponent<Text>().text = "You need " + UnlockTeamsTarget + " Goals \n to unlock this team";
            }

            if (Teamno == 2)
            {
                Team1.SetActive(false);
                Team2.SetActive(true);
                Team3.SetActive(false);
                Team4.SetActive(false);
                Team5.SetActive(false);
                Team6.SetActive(false);
                Team7.SetActive(false);
                Team8.SetActive(false);
                Team9.SetActive(false);
                Team10.SetActive(false);
                UnlockTeamsTarget = 20;
                TextTeamGoalTarget.GetComponent<Text>().text = "You need " + UnlockTeamsTarget + " Goals \n to unlock this team";
            }

            if (Teamno == 3)
            {
                Team1.SetActive(false);
                Team2.SetActive(false);
                Team3.SetActive(true);
                Team4.SetActive(false);
                Team5.SetActive(false);
                Team6.SetActive(false);
                Team7.SetActive(false);
                Team8.SetActive(false);
                Team9.SetActive(false);
                Team10.SetActive(false);
                UnlockTeamsTarget = 40;
                TextTeamGoalTarget.GetComponent<Text>().text = "You need " + UnlockTeamsTarget + " Goals \n to unlock this team";
            }

            if (Teamno == 4)
            {
                Team1.SetActive(false);
                Team2.SetActive(false);
                Team3.SetActive(false);
                Team4.SetActive(true);
                Team5.SetActive(false);
                Team6.SetActive(false);
                Team7.SetActive(false);
                Team8.SetActive(false);
                Team9.SetActive(false);
                Team10.SetActive(false);
                UnlockTeamsTarget = 60;
                TextTeamGoalTarget.GetComponent<Text>().text = "You need " + UnlockTeamsTarget + " Goals \n to unlock this team";
            }


            if (Teamno == 5)
            {
                Team1.SetActive(false);
                Team2.SetActive(false);
                Team3.SetActive(false);
                Team4.SetActive(false);
                Team5.SetActive(true);
                Team6.SetActive(false);
                Team7.SetActive(false);
                Team8.SetActive(false);
                Team9.SetActive(false);
                Team10.SetActive(false);
                UnlockTeamsTarget = 80;
                TextTeamGoalTarget.GetComponent<Text>().text = "You need " + UnlockTeamsTarget + " Goals \n to unlock this team";
            }


            if (Teamno == 6)
            {
                Team1.SetActive(false);
                Team2.SetActive(false);
                Team3.SetActive(false);
                Team4.SetActive(false);
                Team5.SetActive(false);
                Team6.SetActive(true);
                Team7.SetActive(false);
                Team8.SetActive(false);
                Team9.SetActive(false);
                Team10.SetActive(false);
                UnlockTeamsTarget = 100;
                TextTeamGoalTarget.GetComponent<Text>().text = "You need " + UnlockTeamsTarget + " Goals \n to unlock this team";
            }


            if (Teamno == 7)
            {
                Team1.SetActive(false);
                Team2.SetActive(false);
                Team3.SetActive(false);
                Team4.SetActive(false);
                Team5.SetActive(false);
                Team6.SetActive(false);
                Team7.SetActive(true);
                Team8.SetActive(false);
                Team9.SetActive(false);
                Team10.SetActive(false);
                UnlockTeamsTarget = 120;
                TextTeamGoalTarget.GetComponent<Text>().text = "You need " + UnlockTeamsTarget + " Goals \n to unlock this team";
            }


            if (Teamno == 8)
            {
                Team1.SetActive(false);
                Team2.SetActive(false);
                Team3.SetActive(false);
                Team4.SetActive(false);
                Team5.SetActive(false);
                Team6.SetActive(false);
                Team7.SetActive(false);
                Team8.SetActive(true);
                Team9.SetActive(false);
                Team10.SetActive(false);
                UnlockTeamsTarget = 140;
                TextTeamGoalTarget.GetComponent<Text>().text = "You need " + UnlockTeamsTarget + " Goals \n to unlock this team";
            }

            if (Teamno == 9)
            {
                Team1.SetActive(false);
                Team2.SetActive(false);
                Team3.SetActive(false);
                Team4.SetActive(false);
                Team5.SetActive(false);
                Team6.SetActive(false);
                Team7.SetActive(false);
                Team8.SetActive(false);
                Team9.SetActive(true);
                Team10.SetActive(false);
                UnlockTeamsTarget = 160;
                TextTeamGoalTarget.GetComponent<Text>().text = "You need " + UnlockTeamsTarget + " Goals \n to unlock this team";
            }


            if (Teamno == 10)
            {
                Team1.SetActive(false);
                Team2.SetActive(false);
                Team3.SetActive(false);
                Team4.SetActive(false);
                Team5.SetActive(false);
                Team6.SetActive(false);
                Team7.SetActive(false);
                Team8.SetActive(false);
                Team9.SetActive(false);
                Team10.SetActive(true);
                UnlockTeamsTarget = 180;
                TextTeamGoalTarget.GetComponent<Text>().text = "You need " + UnlockTeamsTarget + " Goals \n to unlock this team";
            }


            // The >= means reaching the target exactly unlocks: with TotalGoals 60, team 4 unlocks
            // but team 5 (80) does not. When locked, the hint shows and the Button component is
            // disabled and grayed, so clicking btnSelect does not call btnSelectTeam for that
            // team.
            if (TotalGoals >= UnlockTeamsTarget)
            {
                TextTeamGoalTarget.SetActive(false);
                btnSelect.GetComponent<Button>().enabled = true;
                btnSelect.GetComponent<Image>().color = Color.white;
            }
            else
            {
                TextTeamGoalTarget.SetActive(true);
                btnSelect.GetComponent<Button>().enabled = false;
                btnSelect.GetComponent<Image>().color = Color.gray;
            }

        }



        // Same scheme as the team block, driven by Ballno and the objects found in btnBall.
        if (TextBallGoalTarget != null) //SELECTING THE BALLS STARTS FROM HERE!!!
        {
            if (Ballno == 1)
            {
                Ball1.SetActive(true);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                Ball8.SetActive(false);
                Ball9.SetActive(false);
                Ball10.SetActive(false);
                // Ball targets: ball 1 costs 0, and ball n from 2 on costs 5 times (n + 1), so
                // ball 2 needs 15, ball 5 needs 30 and ball 10 needs 55.
                UnlockBallTarget = 0;
                TextBallGoalTarget.GetComponent<Text>().text = "You need " + UnlockBallTarget + " Goals \n to unlock this team";
            }

            if (Ballno == 2)
            {
                Ball1.SetActive(false);
                Ball2.SetActive(true);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                Ball8.SetActive(false);
                Ball9.SetActive(false);
                Ball10.SetActive(false);
                UnlockBallTarget = 15;
                TextBallGoalTarget.GetComponent<Text>().text = "You need " + UnlockBallTarget + " Goals \n to unlock this team";
            }

            if (Ballno == 3)
            {
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(true);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                Ball8.SetActive(false);
                Ball9.SetActive(false);
                Ball10.SetActive(false);
                UnlockBallTarget = 20;
                TextBallGoalTarget.GetComponent<Text>().text = "You need " + UnlockBallTarget + " Goals \n to unlock this team";
            }

            if (Ballno == 4)
            {
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(true);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                Ball8.SetActive(false);
                Ball9.SetActive(false);
                Ball10.SetActive(false);
                UnlockBallTarget = 25;
                TextBallGoalTarget.GetComponent<Text>().text = "You need " + UnlockBallTarget + " Goals \n to unlock this team";
            }


            if (Ballno == 5)
            {
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(true);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                Ball8.SetActive(false);
                Ball9.SetActive(false);
                Ball10.SetActive(false);
                UnlockBallTarget = 30;
                TextBallGoalTarget.GetComponent<Text>().text = "You need " + UnlockBallTarget + " Goals \n to unlock this team";
            }


            if (Ballno == 6)
            {
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(true);
                Ball7.SetActive(false);
                Ball8.SetActive(false);
                Ball9.SetActive(false);
                Ball10.SetActive(false);
                UnlockBallTarget = 35;
                TextBallGoalTarget.GetComponent<Text>().text = "You need " + UnlockBallTarget + " Goals \n to unlock this team";
            }


            if (Ballno == 7)
            {
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(true);
                Ball8.SetActive(false);
                Ball9.SetActive(false);
                Ball10.SetActive(false);
                UnlockBallTarget = 40;
                TextBallGoalTarget.GetComponent<Text>().text = "You need " + UnlockBallTarget + " Goals \n to unlock this team";
            }


            if (Ballno == 8)
            {
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                Ball8.SetActive(true);
                Ball9.SetActive(false);
                Ball10.SetActive(false);
                UnlockBallTarget = 45;
                TextBallGoalTarget.GetComponent<Text>().text = "You need " + UnlockBallTarget + " Goals \n to unlock this team";
            }

            if (Ballno == 9)
            {
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                Ball8.SetActive(false);
                Ball9.SetActive(true);
                Ball10.SetActive(false);
                UnlockBallTarget = 50;
                TextBallGoalTarget.GetComponent<Text>().text = "You need " + UnlockBallTarget + " Goals \n to unlock this team";
            }


            if (Ballno == 10)
            {
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                Ball8.SetActive(false);
                Ball9.SetActive(false);
                Ball10.SetActive(true);
                UnlockBallTarget = 55;
                TextBallGoalTarget.GetComponent<Text>().text = "You need " + UnlockBallTarget + " Goals \n to unlock this team";
            }


            // With TotalGoals 25, balls 1 to 4 unlock and ball 5 (30) stays locked with a grayed,
            // disabled btnSelectBall.
            if (TotalGoals >= UnlockBallTarget)
            {
                TextBallGoalTarget.SetActive(false);
                btnSelectBall.GetComponent<Button>().enabled = true;
                btnSelectBall.GetComponent<Image>().color = Color.white;
            }
            else
            {
                TextBallGoalTarget.SetActive(true);
                btnSelectBall.GetComponent<Button>().enabled = false;
                btnSelectBall.GetComponent<Image>().color = Color.gray;
            }
        }//SELECTING THE BALLS ENDS



        // Runs every frame on every screen, so the slider decides the global volume; a direct
        // write to AudioListener.volume is overwritten next frame unless the slider is changed as
        // well.
        AudioListener.volume = VolumeSlider.GetComponent<Slider>().value;
    }

    public void btnBack()
    {
        // The order of these checks matters. A selection panel is open only while SettingScreen is
        // hidden, so this first check is false and a later branch restores SettingScreen. If the
        // panel checks ran first, this check would then see the restored screen and jump on to
        // MainScreen.
        if (SettingScreen.active == true)
        {
            SettingScreen.SetActive(false);
            MainScreen.SetActive(true);
        }


        // If Escape was pressed on the settings screen, SettingScreen is still active under the
        // prompt, so one call closes it in the first branch and the prompt here, ending on
        // MainScreen either way.
        if (ExitScreen.active == true)
        {
            ExitScreen.SetActive(false);
            MainScreen.SetActive(true);
        }


        // Returns from a selection panel to the settings screen rather than the main screen,
        // without saving the current Teamno or Ballno.
        if (OpponentsPanel.active == true)
        {
            OpponentsPanel.SetActive(false);
            SettingScreen.SetActive(true);
        }

        if (BallPanel.active == true)
        {
            BallPanel.SetActive(false);
            SettingScreen.SetActive(true);
        }
    }

    /// <summary>
    /// Closes the selection panels, so that btnBack does not reopen SettingScreen beside MainScreen,
    /// and leaves SettingScreen as it is. btnBack closes ExitScreen and returns to MainScreen.
    /// </summary>
    public void Exit()
    {
        MainScreen.SetActive(false);
        OpponentsPanel.SetActive(false);
        BallPanel.SetActive(false);
        ExitScreen.SetActive(true);
    }

    public void btnYes()
    {
        // Closes a built player; in the Unity editor this call has no effect.
        Application.Quit();
    }

    public void btnSetting()
    {
        // Panels are not touched here; they are opened from the settings screen through
        // btnOpponents and btnBall.
        MainScreen.SetActive(false);
        SettingScreen.SetActive(true);
    }

    public void VolumeUp()
    {
        // Each press moves the value by 0.05, for example 0.30 to 0.35; the Slider clamps it to
        // its own minimum and maximum, and Update passes the result to AudioListener.volume on the
        // next frame.
        VolumeSlider.GetComponent<Slider>().value = VolumeSlider.GetComponent<Slider>().value + 0.05f;
    }

    public void VolumeDown()
    {
        VolumeSlider.GetComponent<Slider>().value = VolumeSlider.GetComponent<Slider>().value - 0.05f;
    }

    public void btnPlay()
    {
        // Loads the scene named Levels by name, so that scene must be in the build's scene list.
        Application.LoadLevel("Levels");
    }

    public void btnOpponents()
    {
        // The panel must be active before the Find calls below, because GameObject.Find returns
        // only active objects. With the steps swapped, these fields stay null.
        // The target text is looked up only while still null: Update may have hidden it since.
        SettingScreen.SetActive(false);
        OpponentsPanel.SetActive(true);
        if (TextTeamGoalTarget == null)
            TextTeamGoalTarget = GameObject.Find("txtGoalTarget");
        // TextTotalGoals is found again at every opening because the ball panel looks up the same
        // name. Find picks an active object, so it resolves to the one in the panel just shown as
        // long as the other panel is closed.
        TextTotalGoals = GameObject.Find("txtTotalGoals");
        // GetInt returns 0 when the key is absent, in which case only team 1 and ball 1 are
        // unlocked.
        TotalGoals = PlayerPrefs.GetInt("TotalGoals");
        // Set once per opening; the shown total does not change while the panel stays open.
        TextTotalGoals.GetComponent<Text>().text = "Goals: " + TotalGoals;
        btnSelect = GameObject.Find("btnSelect");
    }

    public void btnTeamNext()
    {
        // Stops at 10 with no wrap-around: pressing Next at team 10 leaves Teamno at 10.
        if (Teamno >= 1 && Teamno < 10)
        {
            Teamno++;
        }
    }

    public void btnTeamBack()
    {
        // Stops at 1 the same way, keeping Teamno inside the range that Update's branches cover.
        if (Teamno > 1 && Teamno <= 10)
        {
            Teamno--;
        }
    }

    public void btnSelectTeam()
    {
        // Saves the chosen index under TeamNumber. The unlock rule is not checked again here; it
        // relies on Update having disabled btnSelect for locked teams.
        PlayerPrefs.SetInt("TeamNumber", Teamno);
        OpponentsPanel.SetActive(false);
        SettingScreen.SetActive(true);
    }

    public void btnBall()
    {
        SettingScreen.SetActive(false);
        BallPanel.SetActive(true);
        // As with the team panel, BallPanel is activated first so Find can see these objects.
        // The target text found at the first opening is kept, as for the team panel.
        if (TextBallGoalTarget == null)
            TextBallGoalTarget = GameObject.Find("txtBallTarget");
        TextTotalGoals = GameObject.Find("txtTotalGoals");
        TotalGoals = PlayerPrefs.GetInt("TotalGoals");
        TextTotalGoals.GetComponent<Text>().text = "Goals: " + TotalGoals;
        btnSelectBall = GameObject.Find("btnSelectBall");
        // Update replaces this text on its next frame with the current ball's target, since
        // TextBallGoalTarget is now non-null.
        TextBallGoalTarget.GetComponent<Text>().text = "You need 0 Goals \n to unlock this team";
    }
    public void btnBallNext()
    {
        // Same bounds as the team handlers: Ballno moves between 1 and 10 and stops at either end.
        if (Ballno >= 1 && Ballno < 10)
        {
            Ballno++;
        }
    }

    public void btnBallBack()
    {
         if (Ballno > 1 && Ballno <= 10)
         {
             Ballno--;
         }
    }

    public void btnSelectBallCall()
    {
        // Saves the chosen index under BallNumber; like btnSelectTeam, it relies on the disabled
        // button to block locked balls.
        PlayerPrefs.SetInt("BallNumber", Ballno);
        BallPanel.SetActive(false);
        SettingScreen.SetActive(true);
    }

    public void btnSoundOn()
    {
        // Resets to 0.3 whatever the previous level; writing AudioListener.volume here applies it
        // in this frame instead of waiting for Update's copy.
        VolumeSlider.GetComponent<Slider>().value = .3f;
        AudioListener.volume = VolumeSlider.GetComponent<Slider>().value;
    }

    public void btnSoundOff()
    {
        // The slider is zeroed as well as the listener, because Update copies the slider into
        // AudioListener.volume every frame and would otherwise restore the old volume.
        AudioListener.volume = 0f;
        VolumeSlider.GetComponent<Slider>().value = 0;
    }

}
