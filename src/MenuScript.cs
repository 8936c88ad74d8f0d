using UnityEngine;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour {
	public Text TextoScore1;
	float VarScore;

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 0.6f;
		// A missing key reads as 0, which is shown until a score is saved.
		VarScore = PlayerPrefs.GetFloat("HighScoreArcade");
		TextoScore1.text = VarScore.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){ //Botón back
			Application.Quit(); //cierra el juego
		}
	}
}
