using UnityEngine;

/// <summary>
/// Handles one tile: touch input, the life loss for a light tap or a missed dark tile, the end
/// tile, and removal once the tile is off screen.
/// </summary>
public class TilePressedScript : MonoBehaviour {

    private GameObject Corazon1;
    private GameObject Corazon2;
    private GameObject Corazon3;

    private bool varGameOver;
    private int Corazones;
	public GameObject varExplotar;




	public int TipoAnimacionPulsar;


	//to access container
	Transform cont ;

	private float varContadorSegundos;


	private bool varFichasInmortales;
	private float varPosicionMortalidad;






	public int tileID;
	public bool isBlack;


	public bool isWhite;

	public bool isNeutral;

	//if the tile is the end tile
	public bool isEnd;

	//to record wether the tile is already clicked
	bool pressed = false;

	//to find the master script
	StageScript theStage;

	//to find the prefab wrong button
	Transform tombolWrong;

	Animator anim;

	// Use this for initialization
	void Start () {


		cont = transform.parent;


		//find the stage script
		theStage = FindObjectOfType<StageScript> ();

		//set the tombolwrong
		tombolWrong = theStage.buttonWrong;



	//to set the animation of the black tile
		if (isWhite == false) {
		anim =GetComponent<Animator> ();
		}


		//this one will stays here than falls to bottom
		if (isEnd && theStage.score > 60)
		{
			//tell the endless mode that the game is over
			GlobalScript.Instance.setTimer( theStage.timer );

			//move the container so that we cann the last animation
			LeanTween.move(cont.gameObject, new Vector2(cont.position.x, cont.position.y - 2.5f), 0.15f).setEase(LeanTweenType.easeOutSine);

			//generate more tile for endless mode
				theStage.generateTopRowOfTile();
		}
	}


		void Awake()
	{
	}

	/// <summary>
	/// The first tap on any dark tile, the start tile included when it is marked isBlack, sets
	/// startGame. Neutral or already-pressed tiles still count as this first tap before the early
	/// return.
	/// </summary>
	void OnTouchDown()
	{
		if (theStage.startGame == false && isBlack == true) {
			theStage.startGame = true;
		}

		Debug.LogWarning ("Corazones " + PlayerPrefs.GetInt ("Corazones"));

		//check if it pressed,
		//play sound
		//add score
		//delete no longer used tiles
		if (isNeutral || pressed) {
			return;
		}


		//WRONG
		//check if it is white or wrong tile
		if (isWhite) {

            // Light taps are ignored during the first second of play, so a miss right at the start
            // costs no life.
            if (varContadorSegundos > 1) {

                    // With 3 lives the first heart icon goes, with 2 the second. Any value of 1 or
                    // less, including a key already at 0 from an earlier loss, takes the last-life
                    // path.
                    if (PlayerPrefs.GetInt("Corazones") > 1) {

                        if (PlayerPrefs.GetInt("Corazones") == 3) {
                            Corazon1 = GameObject.Find("corazon_1");
                            Destroy(Corazon1);
                        }
                        else if (PlayerPrefs.GetInt("Corazones") == 2) {
                            Corazon2 = GameObject.Find("corazon_2");
                            Destroy(Corazon2);
                        }

                        PlayerPrefs.SetInt("Corazones", PlayerPrefs.GetInt("Corazones")-1);

                        Transform wrongMarker = Instantiate(tombolWrong);
                        wrongMarker.parent = theStage.tombolContainer.transform;

                        wrongMarker.position = gameObject.transform.position;

                        Destroy(wrongMarker.gameObject, 2);

                        return;

                    }
                    else
                    {

                        Corazon3 = GameObject.Find("corazon_3");
                        Destroy(Corazon3);



                        PlayerPrefs.SetInt("Corazones", PlayerPrefs.GetInt("Corazones")-1);


                        //store the timer into singleton variables
                        GlobalScript.Instance.setTimer(0);

                        theStage.isLostLevel = true;


                        GlobalScript.Instance.setGameOverPos(transform.position);

                        //cancel existing tween to avoid error
                        LeanTween.cancelAll(true);

					ShowGameOver();

                        return;

                    }

            }
            else {
                return;
            }
        }

		//BLACK

		//delete the memory after the tile pressed
		if (TipoAnimacionPulsar == 1) {

			//check if the position bigger than 0, means in the right or left
			if (gameObject.transform.position.x >= 0) {
				moverFichaIzquierda ();
			} else {
				moverFichaDerecha ();
			}
		}

		//delete the memory after the tile pressed
		else if ( TipoAnimacionPulsar == 2 )
		{
			varExplotar.transform.position = gameObject.transform.position;
			GameObject varReferenciaExplosion = Instantiate(varExplotar);

				Destroy (varReferenciaExplosion, 1); 

			DeleteMe ();

		}
		else
		{
			//delete the memory after the tile pressed
			DeleteMe ();
		}
		// The score is added even though the tile is already queued for destruction. Destroy takes
		// effect at end of frame, so the trigger and the pressed flag below still run.
		theStage.addScore ();

			//play the animation of the tile
			if (anim != null) {
			anim.SetTrigger ("Pressed");
			}
			pressed = true;



	}


	void OnMouseDown() {
	}

	//tile animation

	void moverFichaIzquierda()
	{
		LeanTween.scale (gameObject, new Vector2 (0.4f, 0.4f), 0.1f);
		LeanTween.rotateZ (gameObject, 180, 0.4f);
		LeanTween.moveX (gameObject, -8, 0.4f).setOnComplete(DeleteMe);
   
	}

	void moverFichaDerecha()
	{
		LeanTween.scale (gameObject, new Vector2 (0.4f, 0.4f), 0.1f);
		LeanTween.rotateZ (gameObject, -180, 0.4f);
		LeanTween.moveX (gameObject, 8, 0.4f).setOnComplete(DeleteMe);
 
	}


    void DeleteMe()
    {
		if (gameObject!=null) {
            Destroy(gameObject);
        }
    }

    //Pasar a gameover
    void ShowGameOver()
    {
        Instantiate(GlobalScript.Instance.gameOverInterfacePrefab);




        Transform wrongMarker = Instantiate(tombolWrong);
        wrongMarker.parent = theStage.tombolContainer.transform;
        wrongMarker.position = GlobalScript.Instance.getGameOverPos();

    }
    // Update is called once per frame
    void Update () {

		varContadorSegundos = theStage.contadorSegundos;

		// After 595 s the miss line drops from -5.5 to -50.5, so unpressed dark tiles no longer
		// cost lives. Tiles are still removed at y = -6, before reaching either line in this late
		// phase. Once set, the flag never clears on this tile.
		if (varContadorSegundos > 595) {
			varFichasInmortales = true;
		}

		if (varFichasInmortales) {
			varPosicionMortalidad = -50.5f;
		} else {
			varPosicionMortalidad = -5.5f;
		}

		if (isWhite == false && isEnd == false) {
			//constantly checking cause speed multiplication
			if (transform.position.y < varPosicionMortalidad && pressed == false) {

                    if (PlayerPrefs.GetInt("Corazones") > 1) {

                        if (PlayerPrefs.GetInt("Corazones") == 3) {
                            Corazon1 = GameObject.Find("corazon_1");
                            Destroy(Corazon1);
                        }
                        else if (PlayerPrefs.GetInt("Corazones") == 2) {
                            Corazon2 = GameObject.Find("corazon_2");
                            Destroy(Corazon2);
                        }

                        PlayerPrefs.SetInt("Corazones", PlayerPrefs.GetInt("Corazones")-1);

                        Transform wrongMarker = Instantiate(tombolWrong);
                        wrongMarker.parent = theStage.tombolContainer.transform;
					// The wrong marker is drawn 3 units above the missed tile so it stays on
					// screen.
					wrongMarker.position = new Vector3 (gameObject.transform.position.x , gameObject.transform.position.y + 3, gameObject.transform.position.z);

                        Destroy(wrongMarker.gameObject, 2);

					Destroy (gameObject);
                    }
                    else
                    {

                        Corazon3 = GameObject.Find("corazon_3");
                        Destroy(Corazon3);



                        PlayerPrefs.SetInt("Corazones", PlayerPrefs.GetInt("Corazones")-1);

                        GlobalScript.Instance.setGameOverPos(transform.position);
                        pressed = true;
                        //cancel existing tween to avoid error
                        LeanTween.cancelAll(true);

					// The container is shifted so the missed tile ends near y = -1.75 and is
					// visible under the game-over screen.
					LeanTween.move(cont.gameObject, new Vector2(cont.position.x, cont.position.y - transform.position.y - 1.75f), 0.3f).setEase(LeanTweenType.easeOutSine);

                        ShowGameOver();

                    }

            }

		}


		if (isEnd) {
			// The pressed flag makes the end tile's game-over come once, not on every frame while
			// the tile is below -3 and above -6, where it is removed.
			if (transform.position.y < -3 && pressed == false)
			{
				pressed = true;
				theStage.isLostLevel  = false;

				Instantiate(GlobalScript.Instance.gameOverInterfacePrefab);

			}
		}

		if (transform.position.y < -6) {
			DeleteMe();

		}
	}
}
