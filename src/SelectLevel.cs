/*
 * Drives a two-step season-then-level menu whose state lives in PlayerPrefs. On start it reads
 * stored unlock flags and hides the lock overlay of each level and season whose key holds exactly
 * "Unlocked". A season button stores CurrentSeason and swaps the season panel for that season's
 * level panel. A level button then stores CurrentLevel and loads the MyLevel scene, leaving both
 * integers saved in PlayerPrefs. The back button either closes the level grid or, from the season
 * list, leaves for the Home scene.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour {

	/// <summary>
	/// Panels set in the Inspector; the season buttons switch from SeasonPanel to one of the five
	/// level panels, and btnBack reverses that.
	/// </summary>
	public GameObject SeasonPanel,Season1LevelsPanel,Season2LevelsPanel,Season3LevelsPanel,Season4LevelsPanel, Season5LevelsPanel;
	/// <summary>
	/// Lock overlays per level, named by season and level number; Start deactivates the one whose
	/// matching key reads "Unlocked", e.g. S2L3Lock for key Season2Level3.
	/// </summary>
	public GameObject S1L1Lock, S1L2Lock, S1L3Lock, S1L4Lock, S1L5Lock, S1L6Lock, S1L7Lock, S1L8Lock, S1L9Lock, S1L10Lock;
	public GameObject S2L1Lock, S2L2Lock, S2L3Lock, S2L4Lock, S2L5Lock, S2L6Lock, S2L7Lock, S2L8Lock, S2L9Lock, S2L10Lock;
	public GameObject S3L1Lock, S3L2Lock, S3L3Lock, S3L4Lock, S3L5Lock, S3L6Lock, S3L7Lock, S3L8Lock, S3L9Lock, S3L10Lock;
	public GameObject S4L1Lock, S4L2Lock, S4L3Lock, S4L4Lock, S4L5Lock, S4L6Lock, S4L7Lock, S4L8Lock, S4L9Lock, S4L10Lock;
	public GameObject S5L1Lock, S5L2Lock, S5L3Lock, S5L4Lock, S5L5Lock, S5L6Lock, S5L7Lock, S5L8Lock, S5L9Lock, S5L10Lock;
	/// <summary>
	/// Whole-season lock overlays matched to keys Season2 through Season6; there is no Season1 lock
	/// field, so season one has no overlay to hide.
	/// </summary>
	public GameObject Season2Lock, Season3Lock, Season4Lock, Season5Lock,Season6Lock;

	// Use this for initialization
	void Start ()
	{ 
		// Each check only ever hides a lock, never shows one, so a key that is missing or holds
		// any other text leaves the overlay as the scene set it; the comparison is exact and
		// case-sensitive.
		if (PlayerPrefs.GetString ("Season1Level1") == "Unlocked") {
			S1L1Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season1Level2") == "Unlocked") {
			S1L2Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season1Level3") == "Unlocked") {
			S1L3Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season1Level4") == "Unlocked") {
			S1L4Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season1Level5") == "Unlocked") {
			S1L5Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season1Level6") == "Unlocked") {
			S1L6Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season1Level7") == "Unlocked") {
			S1L7Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season1Level8") == "Unlocked") {
			S1L8Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season1Level9") == "Unlocked") {
			S1L9Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season1Level10") == "Unlocked") {
			S1L10Lock.SetActive(false);
		}



		///////season 3 Levels
		if (PlayerPrefs.GetString ("Season3Level1") == "Unlocked") {
			// The season blocks run in the order 1, 3, 2, 4, 5; every check is independent, so
			// that order has no effect on the result.
			S3L1Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season3Level2") == "Unlocked") {
			S3L2Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season3Level3") == "Unlocked") {
			S3L3Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season3Level4") == "Unlocked") {
			S3L4Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season3Level5") == "Unlocked") {
			S3L5Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season3Level6") == "Unlocked") {
			S3L6Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season3Level7") == "Unlocked") {
			S3L7Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season3Level8") == "Unlocked") {
			S3L8Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season3Level9") == "Unlocked") {
			S3L9Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season3Level10") == "Unlocked") {
			S3L10Lock.SetActive(false);
		}


		///////season 2 Levels
		if (PlayerPrefs.GetString ("Season2Level1") == "Unlocked") {
			S2L1Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season2Level2") == "Unlocked") {
			S2L2Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season2Level3") == "Unlocked") {
			S2L3Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season2Level4") == "Unlocked") {
			S2L4Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season2Level5") == "Unlocked") {
			S2L5Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season2Level6") == "Unlocked") {
			S2L6Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season2Level7") == "Unlocked") {
			S2L7Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season2Level8") == "Unlocked") {
			S2L8Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season2Level9") == "Unlocked") {
			S2L9Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season2Level10") == "Unlocked") {
			S2L10Lock.SetActive(false);
		}		

		

		///////season 4 Levels
		if (PlayerPrefs.GetString ("Season4Level1") == "Unlocked") {
			S4L1Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season4Level2") == "Unlocked") {
			S4L2Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season4Level3") == "Unlocked") {
			S4L3Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season4Level4") == "Unlocked") {
			S4L4Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season4Level5") == "Unlocked") {
			S4L5Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season4Level6") == "Unlocked") {
			S4L6Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season4Level7") == "Unlocked") {
			S4L7Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season4Level8") == "Unlocked") {
			S4L8Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season4Level9") == "Unlocked") {
			S4L9Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season4Level10") == "Unlocked") {
			S4L10Lock.SetActive(false);
		}


		///////season 5 Levels
		if (PlayerPrefs.GetString ("Season5Level1") == "Unlocked") {
			S5L1Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season5Level2") == "Unlocked") {
			S5L2Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season5Level3") == "Unlocked") {
			S5L3Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season5Level4") == "Unlocked") {
			S5L4Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season5Level5") == "Unlocked") {
			S5L5Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season5Level6") == "Unlocked") {
			S5L6Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season5Level7") == "Unlocked") {
			S5L7Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season5Level8") == "Unlocked") {
			S5L8Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season5Level9") == "Unlocked") {
			S5L9Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season5Level10") == "Unlocked") {
			S5L10Lock.SetActive(false);
		}
		
		// Season locks are handled separately from level locks: unlocking a season does not hide
		// its level overlays, and each level still needs its own SeasonNLevelM key.
		if (PlayerPrefs.GetString ("Season2") == "Unlocked") {
			Season2Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season3") == "Unlocked") {
			Season3Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season4") == "Unlocked") {
			Season4Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season5") == "Unlocked") {
			Season5Lock.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Season6") == "Unlocked") {
			Season6Lock.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Stores season 1 before switching panels; since the level buttons write only CurrentLevel,
	/// this stored value is what pairs a later level choice with season 1.
	/// </summary>
	public void btnSeason1(){
		PlayerPrefs.SetInt("CurrentSeason",1);
		SeasonPanel.SetActive (false);
		Season1LevelsPanel.SetActive (true);
	}
	/// <summary>
	/// Same pattern for season 2; SetInt overwrites any earlier CurrentSeason, so the last season
	/// opened is the one saved.
	/// </summary>
	public void btnSeason2(){
		
		PlayerPrefs.SetInt ("CurrentSeason", 2);
		SeasonPanel.SetActive (false);
		Season2LevelsPanel.SetActive (true);
	}

	public void btnSeason3(){
		PlayerPrefs.SetInt("CurrentSeason",3);
		SeasonPanel.SetActive (false);
		Season3LevelsPanel.SetActive (true);
	}

	public void btnSeason4(){
		PlayerPrefs.SetInt("CurrentSeason",4);
		SeasonPanel.SetActive (false);
		Season4LevelsPanel.SetActive (true);
	}

	/// <summary>
	/// Season 5 variant: stores 5, then shows Season5LevelsPanel.
	/// </summary>
	public void btnSeason5(){
		PlayerPrefs.SetInt("CurrentSeason",5);
		SeasonPanel.SetActive (false);
		Season5LevelsPanel.SetActive (true);
	}
	public void btnBack(){
		// An active SeasonPanel means no level grid is open, so back leaves the menu for the Home
		// scene; otherwise the season list is restored, and CurrentSeason keeps its stored value.
		if (SeasonPanel.active) {
			Application.LoadLevel ("Home");	
		} else {
			// Hiding all five level panels rather than tracking the open one keeps this correct
			// whichever season button was pressed.
			Season1LevelsPanel.SetActive (false);
			Season2LevelsPanel.SetActive (false);
			Season3LevelsPanel.SetActive (false);
			Season4LevelsPanel.SetActive (false);
			Season5LevelsPanel.SetActive (false);
			SeasonPanel.SetActive (true);
		}
	}

	/// <summary>
	/// All seasons share these ten level buttons: each stores only its level number and loads
	/// MyLevel, so pressing Level 3 after btnSeason2 leaves CurrentSeason 2 and CurrentLevel 3
	/// saved. The button methods themselves do not read any unlock key.
	/// </summary>
	public void btnLevel1(){
		PlayerPrefs.SetInt ("CurrentLevel", 1);
		// Loading by scene name requires MyLevel to be included in the build's scene list.
		Application.LoadLevel ("MyLevel");
	}

	public void btnLevel2(){
		PlayerPrefs.SetInt ("CurrentLevel", 2);
		Application.LoadLevel ("MyLevel");
	}
	public void btnLevel3(){
		PlayerPrefs.SetInt ("CurrentLevel", 3);
		Application.LoadLevel ("MyLevel");
	}
	public void btnLevel4(){
		PlayerPrefs.SetInt ("CurrentLevel", 4);
		Application.LoadLevel ("MyLevel");
	}
	public void btnLevel5(){
		PlayerPrefs.SetInt ("CurrentLevel", 5);
		Application.LoadLevel ("MyLevel");
	}
	public void btnLevel6(){
		PlayerPrefs.SetInt ("CurrentLevel", 6);
		Application.LoadLevel ("MyLevel");
	}
	public void btnLevel7(){
		PlayerPrefs.SetInt ("CurrentLevel", 7);
		Application.LoadLevel ("MyLevel");
	}
	public void btnLevel8(){
		PlayerPrefs.SetInt ("CurrentLevel", 8);
		Application.LoadLevel ("MyLevel");
	}
	public void btnLevel9(){
		PlayerPrefs.SetInt ("CurrentLevel", 9);
		Application.LoadLevel ("MyLevel");
	}
	/// <summary>
	/// Last of the ten; the stored numbers 1 to 10 match the level suffixes of the keys read in
	/// Start.
	/// </summary>
	public void btnLevel10(){
		PlayerPrefs.SetInt ("CurrentLevel", 10);
		Application.LoadLevel ("MyLevel");
	}
}
