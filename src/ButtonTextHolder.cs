/*
 * Holds, for each of three buttons, the label, score value and truth flag of three rounds, set as
 * public fields, and hands them out by round number. ButtonController reads labels and the round
 * title before it advances its round counter, so those lookups take 0 to 2. It reads scores and
 * truth flags after the counter has moved on, so those take 1 to 3 for the same round. Any other
 * number gets an error string for text, 0 for a score and false for truth, so nothing is added.
 */
using UnityEngine;

public class ButtonTextHolder : MonoBehaviour {

    // Round 1 Texts and Settings
        public string Button1Round1Text;
        public string Button2Round1Text;
        public string Button3Round1Text;

        public int Button1Round1Value;
        public int Button2Round1Value;
        public int Button3Round1Value;

        public bool Button1Round1Truth;
        public bool Button2Round1Truth;
        public bool Button3Round1Truth;

    // Round 2 Texts and Settings
        public string Button1Round2Text;
        public string Button2Round2Text;
        public string Button3Round2Text;

        public int Button1Round2Value;
        public int Button2Round2Value;
        public int Button3Round2Value;

        public bool Button1Round2Truth;
        public bool Button2Round2Truth;
        public bool Button3Round2Truth;

    // Round 3 Texts and Settings
        public string Button1Round3Text;
        public string Button2Round3Text;
        public string Button3Round3Text;

        public int Button1Round3Value;
        public int Button2Round3Value;
        public int Button3Round3Value;

        public bool Button1Round3Truth;
        public bool Button2Round3Truth;
        public bool Button3Round3Truth;



	/// <summary>
	/// Zero-based, because ButtonController's SetNewRound asks for text before it adds one to the
	/// round. At Start it passes 0, which gives Button1Round1Text. It passes 1 after the first
	/// press, which gives the round 2 text.
	/// </summary>
	public string Button1TextOutput(int RoundNumber) { // Used to output button's text based on the round.
		switch (RoundNumber) {
		case 0:
				return Button1Round1Text;
		case 1:
				return Button1Round2Text;			
		case 2:
				return Button1Round3Text;	
		default:
				return "ERROR; Null Round";
			}
		}
	public string Button2TextOutput(int RoundNumber) {
		switch (RoundNumber) {
		case 0:
				return Button2Round1Text;
		case 1:
				return Button2Round2Text;			
		case 2:
				return Button2Round3Text;	
		default:
				return "ERROR; Null Round";
			}
		}
	public string Button3TextOutput(int RoundNumber) {
		switch (RoundNumber) {
		case 0:
				return Button3Round1Text;
		case 1:
				return Button3Round2Text;			
		case 2:
				return Button3Round3Text;	
		default:
				return "ERROR; Null Round";
			}
		}
	/// <summary>
	/// Example: the first press comes in with 1, after Start moved the round from 0 to 1, and gets
	/// Button1Round1Value. A press after round three comes in with 4 and gets 0, so the score does
	/// not change.
	/// </summary>
	public int Button1ScoreOutput(int RoundNumber) { // Used to get button value based on round
		switch (RoundNumber) {
		case 1: // The rounds are 1 off from the text cases as this is used after the round number is updated
				return Button1Round1Value;
		case 2:
				return Button1Round2Value;			
		case 3:
				return Button1Round3Value;	
		default:
				return 0;
			}
		}
	public int Button2ScoreOutput(int RoundNumber) {
		switch (RoundNumber) {
		case 1:
				return Button2Round1Value;
		case 2:
				return Button2Round2Value;			
		case 3:
				return Button2Round3Value;	
		default:
				return 0;
			}
		}
	public int Button3ScoreOutput(int RoundNumber) {
		switch (RoundNumber) {
		case 1:
				return Button3Round1Value;
		case 2:
				return Button3Round2Value;			
		case 3:
				return Button3Round3Value;	
		default:
				return 0;
			}
		}
	/// <summary>
	/// Uses the same 1 to 3 numbering as the score lookups. The default of false means a round out
	/// of range never adds to TruthCount.
	/// </summary>
	public bool Button1IsTruth(int RoundNumber) {
		switch (RoundNumber) {
		case 1:
				return Button1Round1Truth;
		case 2:
				return Button1Round2Truth;			
		case 3:
				return Button1Round3Truth;	
		default:
				return false;
			}
		}
	public bool Button2IsTruth(int RoundNumber) {
		switch (RoundNumber) {
		case 1:
				return Button2Round1Truth;
		case 2:
				return Button2Round2Truth;			
		case 3:
				return Button2Round3Truth;	
		default:
				return false;
			}
		}
	public bool Button3IsTruth(int RoundNumber) {
		switch (RoundNumber) {
		case 1:
				return Button3Round1Truth;
		case 2:
				return Button3Round2Truth;			
		case 3:
				return Button3Round3Truth;	
		default:
				return false;
			}
		}


	/// <summary>
	/// Unlike the button text, the titles are fixed strings in the code and are not set in the
	/// Inspector. Round 3 and above gives the error string, but ButtonController only asks for
	/// rounds below 3.
	/// </summary>
	public string RoundTitleTextOutput(int RoundNumber) { // Used for titles based on round
		switch (RoundNumber) {
		case 0:
				return "Title";
		case 1:
				return "Subtitle";			
		case 2:
				return "Header";	
		default:
				return "ERROR; Null Round";
		}
		
	}


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
