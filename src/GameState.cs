/*
 * Tracks one run's coins and nearby-car count, and mirrors the coin total into PlayerPrefs. At
 * game over it records the run results and lifetime totals, computes and stores a score, and
 * triggers the game-over display and banner removal. Start loads the stored records, then finds
 * the player's root object after a short delay. GameOver acts only once: it hides the input
 * controls, saves values, waits briefly, then calls CalculateScore and ShowGameOver in that order.
 */
using UnityEngine;
using System.Collections;

public class GameState : MonoBehaviour {
	public int currentCoins;
	public int totalCoins;
	public GameObject coinsDisplayerObj;
	public GameObject playerCarObj;
	
	public int recordCollectedCoins;
	
	public bool gameOver;
	public GameObject gameOverObj;
	
	public int score;
	public int nearbyCars;
	public int nearbyCarsRecord;
	
	public int nearbyCarsLeaderboard;
	public int scoreLeaderboard;
	public int coinsLeaderboard;
	public int jumpHighLeaderboard;
	public int jumpLongLeaderboard;
	public int distanceLeaderboard;
	
	public GameObject exitManagerObj;
	
	public GameObject[] inputGUI;
	
	public void Awaking () {
	}
	
	// Use this for initialization
	public IEnumerator Start () {
		currentCoins = 0;
		recordCollectedCoins = PlayerPrefs.GetInt("MaxCollectedCoins", 0);
		// A player with no saved total starts with 5000 coins.
		totalCoins = PlayerPrefs.GetInt("TotalCoins", 5000);
		
		nearbyCars = 0;
		nearbyCarsRecord = PlayerPrefs.GetInt("MaxNearbyCars", 0);
		
		UpdateDisplayerCoins();
		
		yield return new WaitForSeconds(0.1f);
		// This lookup runs only after the wait, so playerCarObj stays unset until then.
		playerCarObj = GameObject.FindWithTag("Player").transform.root.gameObject;
		if(!gameOverObj)
			gameOverObj = GameObject.FindWithTag("GameOver");
	}
	
	public void AddCoins(int newCoins){
		currentCoins += newCoins;
		totalCoins += newCoins;
		// The total is saved on every pickup, not only at game over.
		PlayerPrefs.SetInt("TotalCoins", totalCoins);
		UpdateDisplayerCoins();
	}
	
	public void UpdateDisplayerCoins(){
		coinsDisplayerObj.SendMessage("UpdateDisplayedCoins", currentCoins);
	}
	
	public void SetJumpHigh(float newValue){
		// The cast truncates toward zero, so 12.9 becomes 12.
		jumpHighLeaderboard = (int)newValue;
	}
	
	public void SetJumpLong(float newValue){
		jumpLongLeaderboard = (int)newValue;
	}
	
	public void SetDistance(float newValue){
		distanceLeaderboard = (int)newValue;
	}
	
	public IEnumerator GameOver() {
		if(!gameOver){
			for(int j = 0; j< inputGUI.Length; j++){
				Vector3 pos = inputGUI[j].transform.position;
				// Moving the controls to y = -5000 puts them far off screen.
				pos.y = -5000;
				inputGUI[j].transform.position = pos;
				inputGUI[j].SendMessage("GameOver");
			}
			
			coinsDisplayerObj.SendMessage("GameOver");
			
			// The flag is set before the first yield, so a second call during the wait below does
			// nothing.
			gameOver = true;
			
			// Run values are captured here because currentCoins and nearbyCars are overwritten
			// with lifetime totals below.
			nearbyCarsLeaderboard = nearbyCars;
			coinsLeaderboard = currentCoins;
			
			PlayerPrefs.SetInt("LatestCoins", currentCoins);
			
			if (currentCoins > recordCollectedCoins)
				PlayerPrefs.SetInt("MaxCollectedCoins", currentCoins);
			
			// From here on, currentCoins holds the lifetime sum: 40 this run plus 1000 stored
			// gives 1040.
			currentCoins += PlayerPrefs.GetInt("TotalCollectedCoins", 0);
			PlayerPrefs.SetInt("TotalCollectedCoins", currentCoins);
			
			if(nearbyCars > nearbyCarsRecord)
				PlayerPrefs.SetInt("MaxNearbyCars", nearbyCars);
			nearbyCars += PlayerPrefs.GetInt("TotalNearbyCars",0);
			PlayerPrefs.SetInt("TotalNearbyCars", nearbyCars);
			
			PlayerPrefs.SetInt("TotalCoins", totalCoins);
			
			yield return new WaitForSeconds(0.1f);

			CalculateScore();
			
			StartCoroutine(ShowGameOver());
			
			exitManagerObj.SendMessage("DestroyBanners");
		} 
	}
	
	public void DeactivateAllScripts(){
	}
	
	public void CalculateScore(){
		// Integer division drops the remainder: a distance of 1234 plus 56 coins gives 1290, then
		// 129.
		score = PlayerPrefs.GetInt("LatestDistance", 0) + coinsLeaderboard;
		score /= 10;
		PlayerPrefs.SetInt("LatestScore", score);
		if (score > PlayerPrefs.GetInt("MaxScore", 0))
			PlayerPrefs.SetInt("MaxScore", score);
		PlayerPrefs.Save();
		scoreLeaderboard = score;
	}
	
	public IEnumerator CheckLedearboards(){
		yield return new WaitForSeconds(1);
	}

	public IEnumerator ShowGameOver(){
		// Ambient light dims right away, and the game-over object is told 0.7 s later; that delay
		// stretches when Time.timeScale is low.
		RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f, 1.0f);
		yield return new WaitForSeconds(0.7f);
		
		gameOverObj.SendMessage("GameOver");
	}

	public void AddNearbyCar(){
		nearbyCars ++;
	}
}
