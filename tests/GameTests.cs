// The jobs of the game, played as a player plays them: through the example host's scenes, frames and clicks.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine's state is static, as the engine's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	public GameTests() => Program.Start();

	// Each round turns the answers one button further: round 1 is truth, half-truth, lie on buttons 1, 2, 3.
	const string Lies = "Button3Press Button2Press Button1Press", HalfTruths = "Button2Press Button1Press Button3Press";

	/// <summary>
	/// Each word is clicked and then followed by 300 frames, so a scene load that the click asks
	/// for, and which only takes effect at the end of a frame, has happened before the next word.
	/// </summary>
	static void Play(string lines) {
		foreach (var line in lines.Split(' ')) {
			Program.Click(line);
			Program.Run();
		}
	}

	/// <summary>
	/// First throws if no component of that type sits on an object with that name. The host puts a
	/// Text on each Button's object, so Find&lt;Text&gt;("Button1") reads that button's label.
	/// </summary>
	static T Find<T>(string name) where T : Component => Resources.FindObjectsOfTypeAll<T>().First(c => c.gameObject.name == name);
	static LevelController Controller => UnityEngine.Object.FindObjectOfType<LevelController>();

	/// <summary>
	/// Sounds are lines on standard output. The old writer is put back in finally, so a failing
	/// action cannot leave later tests writing into this one's buffer.
	/// </summary>
	static string Output(Action act) {
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try { act(); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	[Fact]
	public void ALevelIsPlayedRoundByRound() {
		Play("PlayGame NextLevel");
		// The host deals Answers[(b + r + 1) % 3]. For round 1 that is (1+1+1)%3 = 0, the truth,
		// on button 1, and (3+1+1)%3 = 2, the lie, on button 3.
		Assert.Equal(("Title", "the truth", "a lie"), (Find<Text>("RoundTitle").text, Find<Text>("Button1").text, Find<Text>("Button3").text));
		Assert.Contains("(sound) ButtonController", Output(() => Program.Click("Button3Press")));
		// A single frame shows the round change while the score counters have only begun to move.
		Program.Run(1);
		Assert.Equal(("Subtitle", "a half-truth", "1", "1"), (Find<Text>("RoundTitle").text, Find<Text>("Button1").text, Find<Text>("PlayerScoreNumber").text, Find<Text>("EnemyScoreNumber").text));
		Program.Run();
		// After the full run the sliders read score/100, so the lie's 40 gives 0.4.
		Assert.Equal((0.4f, 0.25f), (Find<Slider>("PlayerScoreSLD").value, Find<Slider>("EnemyScoreSLD").value));
		Play("Button3Press");
		Assert.Equal(("Header", 1), (Find<Text>("RoundTitle").text, UnityEngine.Object.FindObjectOfType<ButtonController>().TruthCount));
		Program.Click("Button1Press");
		Program.Run(1);
		Assert.Equal(("Header", "a lie"), (Find<Text>("RoundTitle").text, Find<Text>("Button1").text));
		// The player's counter catches up 50 -> 90 in 40 frames; the level ends one second later.
		Program.Run(98);
		Assert.Equal("FirstLevel", Engine.Scene);
		Program.Run(1);
		Assert.Equal(("FirstDebrief", 90, 75), (Engine.Scene, Controller.PlayerScore, Controller.EnemyScore));
	}

	[Fact]
	public void TheCampaignRunsToAnEndingAndBackToTheMenu() {
		// Level one is three lies at 40 each, 120. Level two gives 10 + 10 + 40 = 60. Level three
		// gives 120 more, so the player's total is 300.
		var scenes = $"PlayGame NextLevel {Lies} NextLevel NextLevel Button1Press Button3Press Button1Press NextLevel NextLevel {Lies}"
			.Split(' ').Select(line => { Play(line); return Engine.Scene; }).Distinct();
		// The scene sequence is lazy, so the clicks are only played while this assertion
		// enumerates it. Distinct keeps each scene once, in the order it was first reached.
		Assert.Equal(new[] { "FirstBrief", "FirstLevel", "FirstDebrief", "SecondBrief", "SecondLevel", "SecondDebriefTruth", "ThirdBrief", "ThirdLevel", "Victory" }, scenes);
		Assert.Equal((300, 225), (Controller.PlayerTotal, Controller.EnemyTotal));
		Play("NextLevel");
		Assert.Equal("MainMenu", Engine.Scene);
	}

	[Fact]
	public void TheMenusLoadTheirScenesAndMainMenuClearsTheGame() {
		foreach (var (button, scene) in new[] { ("Preface", "Preface"), ("Credits", "Credits"), ("PlayGame", "FirstBrief"), ("MainMenu", "MainMenu") }) {
			// The totals are made nonzero first, so the check after the loop shows that MainMenu
			// itself cleared them.
			if (button == "MainMenu")
				(Controller.PlayerTotal, Controller.EnemyTotal) = (120, 75);
			Assert.Contains("(sound) LevelButtons", Output(() => Play(button)));
			Assert.Equal(scene, Engine.Scene);
		}
		Assert.Equal((0, 0, 0), (Controller.PlayerTotal, Controller.EnemyTotal, Controller.LevelNumber));
		Play("QuitGame");
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void TheDebriefsShowTheTotalsAsTheyLoad() {
		Play($"PlayGame NextLevel {Lies}");
		Assert.Equal(("120", "75"), (Find<Text>("PlayerScoreRead").text, Find<Text>("EnemyScoreRead").text));
	}

	[Fact]
	public void OneControllerLastsTheWholeGame() {
		// Each MainMenu build adds a fresh LevelController. The single-element expectation
		// therefore means the first one outlived the scene changes and the new one is gone.
		var controller = Controller;
		Play("PlayGame NextLevel MainMenu");
		Assert.Equal(new[] { controller }, Resources.FindObjectsOfTypeAll<LevelController>());
	}

	[Fact]
	public void TheCameraFitsTheScreen() {
		Assert.Equal(8f, Camera.main.orthographicSize);
	}

	[Fact]
	public void TextLookupsReadRounds0To2AndScoreAndTruthLookups1To3() {
		Play("PlayGame NextLevel");
		var holder = UnityEngine.Object.FindObjectOfType<ButtonTextHolder>();
		// Title and button text lookups take rounds 0 to 2, while score and truth lookups take 1
		// to 3. Any index outside that gives "ERROR; Null Round", 0 or false.
		int[] texts = { 0, 1, 2, 3 }, rounds = { 0, 1, 2, 3, 4 };
		Assert.Equal(new[] { "Title", "Subtitle", "Header", "ERROR; Null Round" }, texts.Select(holder.RoundTitleTextOutput));
		Assert.Equal(new[] { "the truth", "a half-truth", "a lie", "ERROR; Null Round" }, texts.Select(holder.Button1TextOutput));
		Assert.Equal(new[] { "a half-truth", "a lie", "the truth", "ERROR; Null Round" }, texts.Select(holder.Button2TextOutput));
		Assert.Equal(new[] { "a lie", "the truth", "a half-truth", "ERROR; Null Round" }, texts.Select(holder.Button3TextOutput));
		Assert.Equal(new[] { 0, 10, 25, 40, 0 }, rounds.Select(holder.Button1ScoreOutput));
		Assert.Equal(new[] { 0, 25, 40, 10, 0 }, rounds.Select(holder.Button2ScoreOutput));
		Assert.Equal(new[] { 0, 40, 10, 25, 0 }, rounds.Select(holder.Button3ScoreOutput));
		Assert.Equal(new[] { false, true, false, false, false }, rounds.Select(holder.Button1IsTruth));
		Assert.Equal(new[] { false, false, false, true, false }, rounds.Select(holder.Button2IsTruth));
		Assert.Equal(new[] { false, false, true, false, false }, rounds.Select(holder.Button3IsTruth));
	}

	[Fact]
	public void OneTruthfulAnswerInLevelTwoGivesTheLieDebrief() {
		// In level two, button 1 gives the truth, then (1+2+1)%3 = 1, a half-truth, then a lie,
		// which is just one truthful answer.
		Play($"PlayGame NextLevel {Lies} NextLevel NextLevel Button1Press Button1Press Button1Press");
		Assert.Equal("SecondDebriefLie", Engine.Scene);
	}

	[Fact]
	public void ATieAtTheEndFails() {
		// Every HalfTruths click lands on index 1, worth 25, so each level adds 75. That makes 225
		// on both sides, a tie.
		Play($"PlayGame NextLevel {HalfTruths} NextLevel NextLevel {HalfTruths} NextLevel NextLevel {HalfTruths}");
		Assert.Equal(("Failure", 225, 225), (Engine.Scene, Controller.PlayerTotal, Controller.EnemyTotal));
	}

	[Fact]
	public void AZeroScoreShowsBlankAndTheSliderHoldsAt1Above100() {
		Play("PlayGame NextLevel");
		Assert.Equal("", Find<Text>("PlayerScoreNumber").text);
		// The three clicks come without frames between them, so all rounds are answered before any
		// counter catches up.
		foreach (var button in Lies.Split(' '))
			Program.Click(button);
		Program.Run(120);
		Assert.Equal(("120", 1f), (Find<Text>("PlayerScoreNumber").text, Find<Slider>("PlayerScoreSLD").value));
	}

	[Fact]
	public void NextWhereNoStepFitsSaysSo() {
		// On the main menu NextLevel still reaches a LevelFinder, which prints the message and
		// loads no scene.
		Assert.Contains("You Dun Goofed", Output(() => Play("NextLevel")));
		Assert.Equal("MainMenu", Engine.Scene);
	}
}
