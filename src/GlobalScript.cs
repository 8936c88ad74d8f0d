using UnityEngine;

/// <summary>
/// Holds score, timer, game type and game-over position, and reads and writes the saved records in
/// PlayerPrefs.
/// </summary>
public class GlobalScript : MonoBehaviour {

		private float score; //current score

		private float timer; //timer for game play

		private string username; //username

		public static GlobalScript Instance;

		public GUIStyle styleNormalInterface;
		public GUIStyle styleToggleInterface;
		public GUIStyle styleSmallText;
		public Transform gameOverInterfacePrefab;

		public TextMesh textUI;

		public bool tileAnimation;

		private Vector3 gameoverPos; //where the user loses the game

    public int ShowAdToken=0;
	public int ShowAdTurnDelay;
		private int gameType = 1; // 1 is normal, 2 is stage, 3 is arcade
		
		void Awake (){
		
		
		//mensajeValorar
		
		    if (!PlayerPrefs.HasKey("mensajeValorar"))
			PlayerPrefs.SetInt("mensajeValorar", 0);
		
		
		// Hearts are reset to 3 on every Awake, whatever value was saved.
		PlayerPrefs.SetInt("Corazones",3);
		//fin mensajeValorar
		
				//if there is more than one instances of this class
				if(Instance != null){
						Debug.LogError("Multiple instances of GlobalScript!");
				}
				// A second instance logs an error but still replaces Instance.
				Instance = this;
				
				
				
		}

	// Use this for initialization
	void Start () {
				// Kept across scene loads from Start onward; Instance is already set in Awake.
				DontDestroyOnLoad(gameObject);
				tileAnimation = true;
				
	}

//get current score
		public float getScore() {
				return score;
		}

//get the high score from registry 
		public float getHighScore(){
		if (!PlayerPrefs.HasKey("HighScoreArcade"))
			PlayerPrefs.SetFloat("HighScoreArcade", 0);
		
		
				return PlayerPrefs.GetFloat("HighScoreArcade");
		}

		//set high score
		public void setHighScore(float value){

				PlayerPrefs.SetFloat("HighScoreArcade",value);
		}


//add score from tiles
		public void addScore(float value){
				score+=value;
		}


//get the timer
		public float getTimer(){
				return timer;
		}

//set the timer
		public void setTimer(float value){
				timer = value;
				// The best time only goes down. With the default best of 60 and a timer of 45, 45
				// is stored.
				if(getBestTime()>timer){
						setBestTime(timer);
				}
		}

//get the best time of the game
		public float getBestTime() {

				if (!PlayerPrefs.HasKey("BestTime"))
			PlayerPrefs.SetFloat("BestTime", 60f);
		
		
						return PlayerPrefs.GetFloat ("BestTime");
				
			
		}
		//set best time
		public void setBestTime(float value){

				// Zero or negative times are never stored as the best time.
				if(value>0){
				PlayerPrefs.SetFloat("BestTime",value);
				}
				
		
		}

//set the username
		public void setUsername(string value){
				PlayerPrefs.SetString("PlayerName", value);
				username = value;
		}

		public string getUsername(){

				
				if (!PlayerPrefs.HasKey("PlayerName"))
			PlayerPrefs.SetString("PlayerName", "PlayerName");
		
		
				username = PlayerPrefs.GetString("PlayerName");

				return username;
		}

		

//get current game type
		public int getGameType(){
				return gameType;
		}
//set game type
		public void setGameType(int value){
				gameType = value;
		}

//create text mesh
		public void createTextMesh(string text, Vector3 pos, int fontsize = 250){
		// Clones the textUI prefab at a world position, with no parent.
		TextMesh sampleTextMesh = Instantiate(textUI);
		sampleTextMesh.transform.position = pos;
		sampleTextMesh.fontSize = fontsize;
		sampleTextMesh.text = text;
	}

	

	public void setGameOverPos(Vector3 value){
			gameoverPos = value;
	}

	public Vector3 getGameOverPos(){
			return gameoverPos;
	}
}
