using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class ButtonController : MonoBehaviour {

	public Button Button1;		  //Button One
	public Button Button2;        //Button Two
	public Button Button3;        //Button Three

	private Text Button1Text;     //Button One Text
	private Text Button2Text;     //Button Two Text
	private Text Button3Text;     //Button Three Text
	public Text PlayerScoreNumber; 	//Player Score As Text
	public Text EnemyScoreNumber;		//Enemy Score As Text
	public Slider PlayerScoreSLD; // Player score as slider
	public Slider EnemyScoreSLD;	//ENemy Score as slider
	public Text RoundTitle;		//Round Title

	private AudioSource ButtonSounds;	// Noise that plays when button is pressed

	private float PlayerScoreNewFLT;		//Float value of player score
	private float EnemyScoreNewFLT;		//Float value of enemy score

	private float PlayerScoreFLT;
	private float EnemyScoreFLT; 	//Used this to call float score value when the end of level happens

	private int RoundNumber;		//Round Number for determining text to output
	private bool LevelEnding;		//Set once the end of level wait has started


	public int TruthCount;		//Truth counter
	public ButtonTextHolder TextHolder; 	//Used to set text options



	public LevelController Levels; 		//Used to find levelcontroller
	private string NewButtonTextSTR; 		//String used for text to go to button
	private int ButtonValueINT;				//Integer used for score value from buttons

	private string DictionaryEntry;		//optional dictionary entry from text holder


	/// <summary>
	/// Reads the value for the round just shown; RoundNumber was advanced when that round's text
	/// was set, so round 1 answers are read at index 1.
	/// </summary>
	public void Button1Press (){ //Pressed Function Buttons
		ButtonValueINT = TextHolder.Button1ScoreOutput (RoundNumber);
		PlayerScoreNewFLT = PlayerScoreNewFLT + ButtonValueINT;
    	ButtonSounds.Play();
		// TruthCount is public and is read by LevelController when level two ends to choose the
		// truth or lie debrief.
		if (TextHolder.Button1IsTruth(RoundNumber)) { //Adds to truth counter if truth counter
			TruthCount = TruthCount + 1;
		}
		SetNewRound ();
	}//Yes I know there are ways to do this as one function but I haven't learned it.
	public void Button2Press (){ //Same as Button One Above
		
		ButtonValueINT = TextHolder.Button2ScoreOutput (RoundNumber);
		PlayerScoreNewFLT = PlayerScoreNewFLT + ButtonValueINT;
		ButtonSounds.Play();
		if (TextHolder.Button2IsTruth(RoundNumber)) {
			TruthCount = TruthCount + 1;
		}
		SetNewRound ();
	}
	public void Button3Press (){ //Same as Button One Above
		
		ButtonValueINT = TextHolder.Button3ScoreOutput (RoundNumber);
		PlayerScoreNewFLT = PlayerScoreNewFLT + ButtonValueINT;
		ButtonSounds.Play();
		if (TextHolder.Button3IsTruth(RoundNumber)) {
			TruthCount = TruthCount + 1;
		}
		SetNewRound ();
	}
	public void Button1NewText(){ //Sets new text to buttons
		NewButtonTextSTR = TextHolder.Button1TextOutput (RoundNumber);
		Button1Text.text = NewButtonTextSTR;
	}
	public void Button2NewText(){//Sets new text to buttons
		NewButtonTextSTR = TextHolder.Button2TextOutput (RoundNumber);
		Button2Text.text = NewButtonTextSTR;
	}
	/// <summary>
	/// TextHolder's text lookups use indices 0 to 2, while its score and truth lookups use 1 to 3
	/// because presses happen after SetNewRound has already advanced RoundNumber.
	/// </summary>
	public void Button3NewText(){//Sets new text to buttons
		NewButtonTextSTR = TextHolder.Button3TextOutput (RoundNumber);
		Button3Text.text = NewButtonTextSTR;
	}
	public void TitleNewText(){ //Sets new text to title
		NewButtonTextSTR = TextHolder.RoundTitleTextOutput (RoundNumber);
		RoundTitle.text = NewButtonTextSTR;
	}

	/// <summary>
	/// Runs LevelComplete once one second has passed, after both counters have caught up with their
	/// targets.
	/// </summary>
	IEnumerator LevelWait(){ // Used to wait for a second before calling level complete 
		yield return new WaitForSeconds (1f);
		LevelComplete ();
	}

	/// <summary>
	/// Hands the displayed scores, floored to ints, to LevelController, which moves on and adds
	/// them to the totals at a debrief step.
	/// </summary>
	public void LevelComplete(){ //When called, ends level and moves to next one
		Levels.PlayerScore = Mathf.FloorToInt(PlayerScoreFLT);
		Levels.EnemyScore = Mathf.FloorToInt(EnemyScoreFLT);
		Levels.NextLevel ();
	}


	/// <summary>
	/// Called once from Start and once per press, so after three presses RoundNumber reaches 4 and
	/// the level can end.
	/// </summary>
	public void SetNewRound(){ //Function used to determine and set text of new round
		// Only rounds 0 to 2 have text; after the third press the old labels stay up.
		if (RoundNumber < 3) {
			Button1NewText ();
			Button2NewText ();
			Button3NewText ();
			TitleNewText();
		}
		// The enemy target follows the round: RoundNumber 3 gives 3 * 25 = 75 as the final enemy
		// score.
		if (RoundNumber < 4) {
			EnemyScoreNewFLT = RoundNumber *25; //Enemy goes higher by 25 each round.
		}
		// Incrementing after the lookups is what makes the score lookups one index ahead of the
		// text lookups.
		RoundNumber = RoundNumber + 1;
		ButtonValueINT = 0; //Sets re-ups the button value for the next round
	}



	// Use this for initialization
	void Start () {


		Button1Text = Button1.GetComponentInChildren<Text> (); //Used to find children of buttons to change text
		Button2Text = Button2.GetComponentInChildren<Text> ();
		Button3Text = Button3.GetComponentInChildren<Text> ();

		// Must follow the text component lookups above, because it writes to them.
		SetNewRound(); //Sets up the round
		Levels = FindObjectOfType<LevelController> ();//Sets up Level Controller
		ButtonSounds = GetComponent<AudioSource>();

	}
	
	// Update is called once per frame
	void Update () { 

		// Each counter moves 1 per frame toward its target, so a gain of 30 takes 30 frames to
		// show.
		if (PlayerScoreFLT < PlayerScoreNewFLT) { 				 //Used to make it so that scores go up over a countup instead of immediate.
			PlayerScoreFLT = PlayerScoreFLT + 1f;
		}
		else if (PlayerScoreFLT > PlayerScoreNewFLT) {
			PlayerScoreFLT = PlayerScoreFLT - 1f;
		}
		if (EnemyScoreFLT < EnemyScoreNewFLT) {
			EnemyScoreFLT = EnemyScoreFLT + 1f;
		}
		else if (EnemyScoreFLT > EnemyScoreNewFLT) {
			EnemyScoreFLT = EnemyScoreFLT - 1f;
		}
		// LevelEnding keeps this to one wait, so LevelComplete runs once a level.
		if (RoundNumber >= 4 && PlayerScoreFLT == PlayerScoreNewFLT && EnemyScoreFLT == EnemyScoreNewFLT && !LevelEnding) { // If game over and both scores are updated
			LevelEnding = true;
			StartCoroutine (LevelWait ()); //Wait a second and end level. (To make it look cooler.)
		}


		// The sliders treat 100 as full; a score of 75 gives 0.75, and anything above 100 stays at
		// 1.
		PlayerScoreSLD.value = Mathf.Clamp01(PlayerScoreFLT / 100f);
		EnemyScoreSLD.value = Mathf.Clamp01(EnemyScoreFLT / 100f); //Converts score to slider score



		// With the "##" format, a score of 0 shows as an empty string.
		PlayerScoreNumber.text = PlayerScoreFLT.ToString("##"); //Outputs score to UI (might be redundant)
		EnemyScoreNumber.text = EnemyScoreFLT.ToString("##");
	}
}
