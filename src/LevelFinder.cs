using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.UI;

public class LevelFinder : MonoBehaviour {
	//Overview: Finds levelcontroller to move between scenes.

	public LevelController Master; // Level Controller

	public int PlayerTotal; // players score overall
	public int EnemyTotal; // enemy score overall

	public Text PlayerScoreRead; // Sets things on loading up new scene
	public Text EnemyScoreRead;
	public bool LevelTruth;

	/// <summary>
	/// The controller comes from an earlier scene, so it is found at run time rather than assigned
	/// in the inspector.
	/// </summary>
	public void FindMaster(){ //Finds Level Controller
		Master = FindObjectOfType<LevelController>(); 
	}
	public void NextLevel(){ //Calls next level from level controller
		Master.NextLevel ();
	}
	public void MainMenu() { // Does main menu
		Master.MainMenu ();
	}
	public void Credits() { // Does credits
		Master.Credits ();
	}
	public void Preface() { //Does Preface
		Master.Preface ();
	}
	public void PlayGame (){ //First level. Refers to game controller
		Master.PlayGame ();
	}
	public void QuitGame(){ // Refers to game controller
		Master.QuitGame ();
	}



	// Use this for initialization
	void Start () {
		FindMaster (); // this one finds the master from gameobject.
		PlayerTotal = Master.PlayerTotal; // Sets scores to master
		EnemyTotal = Master.EnemyTotal;
		// Score texts are optional because only some scenes show the totals.
		if (EnemyScoreRead != null) { //Checks to see if enemy score banner is active
			// The "##" format leaves a total of 0 blank.
			EnemyScoreRead.text = EnemyTotal.ToString ("##"); // Updates new scene
		}
		if (PlayerScoreRead != null) {// Checks if player score banner is active
			PlayerScoreRead.text = PlayerTotal.ToString ("##"); // Updates new scene
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
