/*
 * Builds the game-over screen when this object starts. It hides the score text, removes the
 * animated background after 2 seconds, and tweens the camera over to this panel. It reads the
 * final score from the StageScript, updates the saved high score, draws the score and best-score
 * texts, and stops the game. It then counts the game in PlayerPrefs, sends two analytics events
 * and may queue an interstitial ad. The retry, exit and Escape paths each load a different scene.
 */
using UnityEngine;
using System.Collections;

public class GameEndScript : MonoBehaviour {

		GoogleAnalyticsV3 googleAnalytics;

		int varNumeroPartida;
		string varNumeroPartidaString;
		string varNumeroFichas;
		
		public GameObject preMensajeValorar;
		public GameObject preNewRecord;

		GameObject varTextoMarcador;
		GameObject varAnimacionFondo;

		int currentLevel;
		float currentScore;
		float comboBonus;

		TextMesh textUI;

		StageScript theStage;

		// Use this for initialization
		void Start () {
				//variableGoogleAnalytics
				googleAnalytics = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();
				
		varAnimacionFondo=GameObject.Find("AnimacionFondo");
		Destroy(varAnimacionFondo,2);

		varTextoMarcador=GameObject.Find("TextoMarcador");
		varTextoMarcador.SetActive(false);

		// The panel sits at x=6. The camera is rotated back to zero, waits 1.5 seconds, then moves
		// to x=6 over 0.5 seconds, so the panel comes into view.
		gameObject.transform.position = new Vector3(6,0,-5);
		LeanTween.rotateZ(Camera.main.gameObject,0,0.5f);
		LeanTween.move(Camera.main.gameObject,new Vector2(6,0),0.5f).setEase(LeanTweenType.easeInSine).delay=1.5f;



		theStage = GameObject.FindObjectOfType<StageScript>();
		
		currentScore = theStage.score;

	
		if(theStage.score > GlobalScript.Instance.getHighScore()){
				// The high score is written before the "Best" label is filled in, so on a new
				// record the label shows the score that was just reached.
				Instantiate(preNewRecord);
				GlobalScript.Instance.setHighScore(theStage.score);
		}	
		
	
		textUI = GlobalScript.Instance.textUI;

		// This clones the shared prefab held by GlobalScript, so changing this copy leaves the
		// prefab unchanged.
		textUI = Instantiate(textUI);
		textUI.transform.parent = gameObject.transform;
		textUI.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y+3,gameObject.transform.position.z-1);
		textUI.fontSize = 800;
		textUI.color = Color.white;

		// This copies the already-styled score text and then overrides its size. It sits one unit
		// higher than the score.
		TextMesh highScoreText = Instantiate(textUI);
		highScoreText.transform.parent = gameObject.transform;
		highScoreText.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y+4,gameObject.transform.position.z-1);
		highScoreText.fontSize = 250;
		highScoreText.color = Color.white;

		
		if(theStage.isLostLevel){
			// GlobalScript.setTimer only updates BestTime for values above zero, so setting 0 here
			// clears the timer but keeps the stored best time.
			GlobalScript.Instance.setTimer(0);
		}			

		textUI.text = "" + currentScore;
		highScoreText.text = "Best " + GlobalScript.Instance.getHighScore();

		theStage.stopGame();
		
		GlobalScript.Instance.ShowAdToken+=1;
		
		//parte google analytics	
		varNumeroPartida= PlayerPrefs.GetInt("NumeroPartida");
		// GetInt returns 0 for a missing key, so the first game on a device is recorded as 1.
		varNumeroPartida=varNumeroPartida+1;
		PlayerPrefs.SetInt("NumeroPartida", varNumeroPartida);
		
		varNumeroPartidaString=varNumeroPartida.ToString("");
		
		// The cast drops the fraction, so a score of 12.7 is logged as 12 in the first event.
		int varNumeroFichasEntero=((int)currentScore);
		varNumeroFichas=currentScore.ToString("");
		
		print("Numero-Partida "+varNumeroPartidaString);
		print("Numero-Fichas "+varNumeroFichas);
		googleAnalytics.LogEvent("NumeroDePartida",varNumeroPartidaString,"FichasConseguidas",varNumeroFichasEntero);
		googleAnalytics.LogEvent("FichasConseguidas", varNumeroFichas, "FichasConseguidas", 1);
		
		
		print("Numero Partida"+PlayerPrefs.GetInt("NumeroPartida"));
		print("Numero Sesion"+PlayerPrefs.GetInt("NumeroSesion"));
		//fin parte google analytics
		
		if(PlayerPrefs.GetInt("NumeroSesion")==1){

			if(varNumeroPartida>2){
			
			int min = 0;
			int max = 3; 

			
			// Next(0, 3) yields 0, 1 or 2. Only 1 starts the ad, so there is a one-in-three chance
			// once the game count is above 2.
			int rndValue = new System.Random().Next(min, max);
			print("RAMDOM "+rndValue);

			if(rndValue==1){
				StartCoroutine(RetardoInterstitialAdmob());
			}

			}
		}
			if(PlayerPrefs.GetInt("NumeroSesion")>1 && varNumeroPartida>2){	
			int min = 0;
			int max = 3; 

			
			int rndValue = new System.Random().Next(min, max);
			print("RAMDOM "+rndValue);

			if(rndValue==1){	
				StartCoroutine(RetardoInterstitialAdmob());
			}
		}

		PlayerPrefs.Save();	
		
		}

		
		/// <summary>
		/// The ad object is looked up by name only after the 1.5 second wait.
		/// </summary>
		IEnumerator RetardoInterstitialAdmob() {
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
		}
		
		

	
		public void retryButtonClicked(){
				// The panel slides up and out of view, and only when the tween completes does
				// MainStage reload.
				LeanTween.move(gameObject,new Vector3(6,10,-8),0.5f).setEase(LeanTweenType.easeInSine).setOnComplete(retryLevel);
		}

		void retryLevel(){
				Application.LoadLevel("MainStage");
		}

		public void exitButtonClicked(){
				 // The panel slides right, then the Menu scene loads when the tween completes.
				 LeanTween.move(gameObject,new Vector3(12,0,-8),0.5f).setEase(LeanTweenType.easeInSine).setOnComplete(exitToMenu);
		}

		void exitToMenu(){
				Application.LoadLevel("Menu");
		}


	 void OnGUI(){
				GUILayout.BeginArea(new Rect(1*Screen.width/10,(8f*Screen.height/10f),Screen.width-(Screen.width/5),Screen.height-(3*Screen.height/10)));
				GUILayout.EndArea();
		}

	void Update () {
		
				// Escape loads the menu at once, with no slide-out tween.
				if(Input.GetKeyDown(KeyCode.Escape)){
				Application.LoadLevel("Menu");	
			
				}

	}
}
