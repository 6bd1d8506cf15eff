using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.UI;


/// <summary>
/// Survives scene loads and holds the totals and the step index that NextLevel advances through.
/// </summary>
public class LevelController : MonoBehaviour {
	//Overview: This file carries information across scenes because it is the only complex
	//thing that doesn't get destroyed. Pretty much only thing that has scores and level number

	public int LevelNumber; // Level number

	public int PlayerTotal; // Overall player score
	public int EnemyTotal;  // Overall enemy score

	public int PlayerScore; //Level Score
	public int EnemyScore; // Enemy score this level

	private AudioSource LevelSounds; // Level music
	private bool MusicPlaying; // tracks if music is playing.
	public AudioClip LevelButtons; // Used for button sounds

	private LevelController[] CloneCheckList; //Checks to see if another object is already active
	private ButtonController ButtonThingy;

	/// <summary>
	/// Each call loads the scene for the current step and then moves to the next step; MainMenu
	/// sets LevelNumber to 0 first, so after case 9 it becomes 1.
	/// </summary>
	public void NextLevel(){ //Level switcher.
		switch (LevelNumber){
		case 1: //Intro
			LevelSounds.PlayOneShot(LevelButtons);
			SceneManager.LoadScene ("FirstLevel");
			break;
		case 2: //Adds and loads debrief
			// Only the debrief steps add level scores to the totals, so each level's score is
			// counted once.
			PlayerTotal = PlayerTotal + PlayerScore;
			EnemyTotal = EnemyTotal + EnemyScore;
			SceneManager.LoadScene ("FirstDebrief");
			break;
		case 3: // Loads briefing for next level
			LevelSounds.PlayOneShot (LevelButtons);
			SceneManager.LoadScene ("SecondBrief");
			break;
		case 4://Moves to next level
			LevelSounds.PlayOneShot (LevelButtons);
			SceneManager.LoadScene ("SecondLevel");
			break;
		case 5: //Adds and loads Debrief
			PlayerTotal = PlayerTotal + PlayerScore;
			EnemyTotal = EnemyTotal + EnemyScore;
			// Has to run before the scene loads, while the level's ButtonController still exists.
			ButtonThingy = FindObjectOfType<ButtonController>(); //The truth score thing.
			// More than one truthful answer is needed, meaning at least 2 of the 3 rounds.
			if (ButtonThingy.TruthCount > 1) {
				SceneManager.LoadScene ("SecondDebriefTruth"); //Debrief with congratulations
			}else {
				SceneManager.LoadScene ("SecondDebriefLie"); //Debrief with termination
			}
			break;	
		case 6://Briefing for next mission.
			LevelSounds.PlayOneShot (LevelButtons);
			SceneManager.LoadScene ("ThirdBrief");
			break;		
		case 7://Moves to next level
			LevelSounds.PlayOneShot (LevelButtons);
			SceneManager.LoadScene ("ThirdLevel");
			break;
		case 8: // Finds results
			PlayerTotal = PlayerTotal + PlayerScore;
			EnemyTotal = EnemyTotal + EnemyScore;
			// A tie counts as failure.
			if (PlayerTotal > EnemyTotal) {
				SceneManager.LoadScene ("Victory");
			} else {
				SceneManager.LoadScene ("Failure");
			}
			break;
		case 9:
			MainMenu (); // Back to the main menu when done.
			break;
		default: // No matching level, just print a message
			print("You Dun Goofed"); 
			break;		

		}
		LevelNumber = LevelNumber + 1; // For the next level
	}
		public void MainMenu() { // Allows back to main menu

			LevelSounds.PlayOneShot(LevelButtons);
			PlayerTotal = 0;
			EnemyTotal = 0;
			LevelNumber = 0;
			SceneManager.LoadScene ("MainMenu");
		}
		public void Preface() { // Loads Preface
			LevelSounds.PlayOneShot(LevelButtons);
			SceneManager.LoadScene ("Preface");
		    }
		public void Credits() { //Loads Credits
			LevelSounds.PlayOneShot (LevelButtons);
			SceneManager.LoadScene ("Credits");
		}
		public void PlayGame() { //Moves to first briefing.
			LevelNumber = 1;
			LevelSounds.PlayOneShot (LevelButtons);
			SceneManager.LoadScene ("FirstBrief");
		}
		public void QuitGame(){ //Quits--Not Editor yet.
			Application.Quit ();
		}


	// Use this for initialization
	void Start () {
		// This also picks up objects that are not active in the scene, so a second copy coming
		// from a reloaded scene gets destroyed.
		CloneCheckList = Resources.FindObjectsOfTypeAll<LevelController> ();  //Checks to see if multiple obejcts
		if (CloneCheckList.Length > 1) {
			Destroy (gameObject);
		}
		// This still runs on the copy that was just destroyed; Destroy only takes effect at the
		// end of the frame.
		DontDestroyOnLoad(this); //Carries this information from scene to scene.
		LevelSounds = GetComponent<AudioSource> (); //Loads Level Sounds
		if (MusicPlaying == false) {
			LevelSounds.Play ();
			MusicPlaying = true; // used to keep track of if music is playing.
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
