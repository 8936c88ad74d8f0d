/*
 * Runs one timed level of a scrolling tile game. Start places a start tile and three rows. Once a
 * black tile is touched (TilePressedScript sets startGame), Update advances the elapsed-seconds
 * counter, moves tombolContainer down and adds a row on top each time the container passes a row
 * boundary. That counter drives two schedules: generateRowOfTile picks the black prefab and row
 * pattern, and Update picks the scroll speed and camera turns. TilePressedScript reads
 * contadorSegundos, score and the lives stored under "Corazones", and calls addScore and
 * generateTopRowOfTile; after 710 seconds Update ends the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageScript : MonoBehaviour {
	
	private GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// Step counter for the level screen logs: each log in generateRowOfTile fires only when this
	/// holds the previous level's value, so every screen is sent once and in order, and the final
	/// level resets it to 0.
	/// </summary>
	private int varAnalitics;
	private GameObject varFichaInicial;

	/// <summary>
	/// Lets each camera turn band in Update start its rotateZ tween on its first frame only; each
	/// band checks the value the band before left, false at 64, true at 80, false at 302, true at
	/// 332, false at 360.
	/// </summary>
	private bool varRotarCamara;
	public int contadorFotogramas;
	/// <summary>
	/// Seconds of play, counted only while startGame is true; TilePressedScript also reads it to
	/// ignore white taps in the first second and to stop counting missed black tiles after 595
	/// seconds.
	/// </summary>
	public float contadorSegundos;
	/// <summary>
	/// 0 until the first running frame of Update, which removes the start tile and starts the
	/// background animation, then 1 so that happens once.
	/// </summary>
	public int controladorVideo;

	public GameObject VarAnimacionFondo;

	public float score=0;

	public int rowGenerated;

	public Transform Explosion;

	public Transform buttonWhite;

	/// <summary>
	/// Prefab for the next row's black tiles; generateRowOfTile sets it before calling a generar
	/// method, which reads it, so it must be set before any of them runs.
	/// </summary>
	Transform buttonBlack;

	public Transform buttonBlack_0;


	public Transform buttonBlack_1;
	public Transform buttonBlack_1_2;

	public Transform buttonBlack_2;

	public Transform buttonBlack_3;
	public Transform buttonBlack_3_2;

	public Transform buttonBlack_4;


	public Transform buttonBlack_5;


	public Transform buttonBlack_6;

	public Transform buttonBlack_7;
    public Transform buttonBlack_8;
    public Transform buttonBlack_9;
    public Transform buttonBlack_10;
    public Transform buttonBlack_transparente;

    public Transform buttonBlack_1_bonus;
    public Transform buttonBlack_2_bonus;
    public Transform buttonBlack_3_bonus;
    public Transform buttonBlack_4_bonus;
    public Transform buttonBlack_5_bonus;
    public Transform buttonBlack_6_bonus;
    public Transform buttonBlack_7_bonus;
    public Transform buttonBlack_8_bonus;
    public Transform buttonBlack_9_bonus;
    public Transform buttonBlack_10_bonus;



	public Transform buttonStart;

	public Transform buttonEnd;

	public Transform buttonWrong;

	//container of all tiles
	//this contianer will be the one that move
	public Transform tombolContainer;

	//game mode
	public int gameType;

	public bool startGame;

	//timer
	public float timer;
	float timerCustom;

	public int beforeEnd=1;

	//score
	public TextMesh scoreUI;

	string[] song;

	/// <summary>
	/// Set by TilePressedScript: true when the last life is lost on a white tap, false when the end
	/// tile passes y -3.
	/// </summary>
	public bool isLostLevel;

	//the size of a tile
	private float tileSize;

	//previous sound played for cursor
	private int cursorSound;

	//the sound that is currently played. for achievement
	private string soundPlayed;

	/// <summary>
	/// Scratch array for generateTopRowOfTile and stopGame; each refills it with FindObjectsOfType.
	/// </summary>
	private TilePressedScript[] tiles;

	/// <summary>
	/// Latch so one row is added per 2.5-unit stretch of scrolling, not on every frame the
	/// container spends in the trigger window.
	/// </summary>
	private bool haveGeneratedTiles = false;

	/// <summary>
	/// Container movement per frame at 60 frames a second; at 0.14 that is 8.4 units, or about 3.4
	/// rows, a second.
	/// </summary>
	private float speed = 0.2f;

	void Start()
	{
		// Resets the lives count that TilePressedScript decrements on a wrong tap or a missed
		// black tile; it lives in PlayerPrefs, so the value left by an earlier run is overwritten
		// here.
		PlayerPrefs.SetInt ("Corazones", 3);
		// Needs an object named GAv3 in the scene; otherwise GetComponent is called on null and
		// Start throws before the board is built.
		googleAnalytics = GameObject.Find ("GAv3").GetComponent<GoogleAnalyticsV3> ();

		// Fixes the camera's width-to-height ratio at 0.6 regardless of the screen's own shape.
		Camera.main.aspect = 0.6f;

		// The camera starts 10 units below the board and the tween below slides it up in half a
		// second, starting slow.
		Camera.main.transform.position = new Vector3 (0, -10f, -10f);

		LeanTween.move (Camera.main.gameObject, new Vector2(0f, 0f), 0.5f).setEase(LeanTweenType.easeInSine);


	score = 0;

	timer = 0;
		timerCustom = 30;
	rowGenerated=0;


	gameType = GlobalScript.Instance.getGameType ();

	// Row pitch: rows sit 2.5 apart, and Update uses the same value to tell when the container has
	// moved one row.
	tileSize = 2.5f;
		scoreUI.text = "0";

	//generate the start tile
	generateStartTile ();

		// With tileSize 2.5 the loop places rows at y -1.25, 1.25 and 3.75 above the start tile;
		// while contadorSegundos is 0 they take the buttonBlack_0 branch.
		for (int i=1; i<4; i++) {
			//generate the rows

			generateRowOfTile (-3.75f +(i*tileSize));

		}

}

	/// <summary>
	/// Called by TilePressedScript for each black tile hit; score is a float but grows here in
	/// whole steps, so the text reads like 12.
	/// </summary>
	public void addScore()
	{
		score ++;
		scoreUI.text = score.ToString();
	}


	/// <summary>
	/// Sits at y -3.73, just under the first row at -1.25; Update destroys it by its clone name on
	/// the first running frame.
	/// </summary>
	void generateStartTile()
	{
		Transform tempTransform = Instantiate(buttonStart);
		tempTransform.parent = tombolContainer.transform;
		tempTransform.position = new Vector2 (0f, -3.73f);
	}

	/// <summary>
	/// Picks the prefab and row pattern from contadorSegundos: short bands such as 22 to 22.5 or 59
	/// to 61 give all-white rows as breaks, and from 605 seconds every tile is black, with the
	/// bonus prefab stepping from 10 down to 1 every 10 seconds. These bands are separate from
	/// Update's speed bands.
	/// </summary>
	public void generateRowOfTile(float posY)
	{
		if(contadorSegundos == 0){

			buttonBlack = buttonBlack_0;
			generarFilaNormal(posY);
			if (varAnalitics == 0) {
				googleAnalytics.LogScreen ("LEVEL 1");
				varAnalitics = 1;
			}
		}else if(contadorSegundos < 22){
		buttonBlack = buttonBlack_1;
		generarFilaNormal(posY);
		}else if(contadorSegundos < 22.5f){
		buttonBlack = buttonBlack_1_2;
		generarFilaTodoBlanco(posY);
		}else if(contadorSegundos < 25){
		buttonBlack = buttonBlack_1_2;
		generarFilaNormal(posY);
		}else if(contadorSegundos < 25.5f){
		buttonBlack = buttonBlack_1_2;
		generarFilaTodoBlanco(posY);

		
		}else if(contadorSegundos < 42){
		buttonBlack = buttonBlack_1;
		generarFilaNormal(posY);
		}else if(contadorSegundos < 42.5f){
		buttonBlack = buttonBlack_1_2;
		generarFilaTodoBlanco(posY);
		}else if(contadorSegundos < 45){
		buttonBlack = buttonBlack_1_2;
		generarFilaNormal(posY);
		}else if(contadorSegundos < 45.5f){
		buttonBlack = buttonBlack_1_2;
		generarFilaTodoBlanco(posY);


		}else if(contadorSegundos < 59){
		buttonBlack = buttonBlack_1;
		generarFilaNormal(posY);
		}else if(contadorSegundos < 61){
		buttonBlack = buttonBlack_1;
		generarFilaTodoBlanco(posY);


		}else if(contadorSegundos < 119){
		buttonBlack = buttonBlack_2;
		generarFilaNormal(posY);
			// LEVEL 3 is logged inside the all-white break from 119 to 124 seconds, not at the
			// start of a new prefab band.
			if (varAnalitics == 1) {
				googleAnalytics.LogScreen ("LEVEL 2");
				varAnalitics = 2;
			}
		}else if(contadorSegundos < 124){
		buttonBlack = buttonBlack_2;
		generarFilaTodoBlanco(posY);
			if (varAnalitics == 2) {
				googleAnalytics.LogScreen ("LEVEL 3");
				varAnalitics = 3;
			}
		

		}else if(contadorSegundos < 153){
		buttonBlack = buttonBlack_3;
		generarFilaNormal(posY);
		}else if(contadorSegundos < 154){
		buttonBlack = buttonBlack_3_2;
		generarFilaTodoBlanco(posY);
		}else if(contadorSegundos < 181){
		buttonBlack = buttonBlack_3_2;
		generarFilaNormal(posY);
		}else if(contadorSegundos < 184){
		buttonBlack = buttonBlack_3_2;
		generarFilaTodoBlanco(posY);


		}else if(contadorSegundos < 238){
		buttonBlack = buttonBlack_4;
		generarFilaNormal(posY);
			if (varAnalitics == 3) {
				googleAnalytics.LogScreen ("LEVEL 4");
				varAnalitics = 4;
			}
		}else if(contadorSegundos < 244){
		buttonBlack = buttonBlack_4;
		generarFilaTodoBlanco(posY);
		

		}else if(contadorSegundos < 298){
		buttonBlack = buttonBlack_5;
		generarFilaNormal(posY);
			if (varAnalitics == 4) {
				googleAnalytics.LogScreen ("LEVEL 5");
				varAnalitics = 5;
			}
		}else if(contadorSegundos < 305){
		buttonBlack = buttonBlack_5;
		generarFilaTodoBlanco(posY);



		}else if(contadorSegundos < 330){
		buttonBlack = buttonBlack_6;
		generarFilaNormal(posY);
		}else if(contadorSegundos < 335){
		buttonBlack = buttonBlack_5;
		generarFilaTodoBlanco(posY);


		}else if(contadorSegundos < 357){
		buttonBlack = buttonBlack_6;
		generarFilaNormal(posY);
			if (varAnalitics == 5) {
				googleAnalytics.LogScreen ("LEVEL 6");
				varAnalitics = 6;
			}
		}else if(contadorSegundos < 363){
		buttonBlack = buttonBlack_5;
		generarFilaTodoBlanco(posY);


		}else if(contadorSegundos < 418){
		buttonBlack = buttonBlack_7;
		generarFilaNormal(posY);
			if (varAnalitics == 6) {
				googleAnalytics.LogScreen ("LEVEL 7");
				varAnalitics = 7;
			}
		}else if(contadorSegundos < 423){
		buttonBlack = buttonBlack_5;
		generarFilaTodoBlanco(posY);

		
		}else if(contadorSegundos < 478){
		buttonBlack = buttonBlack_8;
		generarFilaNormal(posY);
			if (varAnalitics == 7) {
				googleAnalytics.LogScreen ("LEVEL 8");
				varAnalitics = 8;
			}
		}else if(contadorSegundos < 483){
		buttonBlack = buttonBlack_5;
		generarFilaTodoBlanco(posY);


		}else if(contadorSegundos < 538){
		buttonBlack = buttonBlack_9;
		generarFilaNormal(posY);
			if (varAnalitics == 8) {
				googleAnalytics.LogScreen ("LEVEL 9");
				varAnalitics = 9;
			}
		}else if(contadorSegundos < 543){
		buttonBlack = buttonBlack_5;
		generarFilaTodoBlanco(posY);


		}else if(contadorSegundos < 598){
		buttonBlack = buttonBlack_10;
		generarFilaNormal(posY);
			if (varAnalitics == 9) {
				googleAnalytics.LogScreen ("LEVEL 10");
				varAnalitics = 10;
			}
		}else if(contadorSegundos < 603){
		buttonBlack = buttonBlack_5;
		generarFilaTodoBlanco(posY);


		}else if(contadorSegundos < 605){
		// From 603 to 605 seconds rows keep one black slot but use the transparent prefab.
		buttonBlack = buttonBlack_transparente;
		generarFilaNormal(posY);


		}else if(contadorSegundos < 615){
		buttonBlack = buttonBlack_10_bonus;
		generarFilaTodoNegro(posY);
			// Resetting to 0 lets LEVEL 1 be logged again, which the first branch does only while
			// contadorSegundos is 0.
			if (varAnalitics == 10) {
				googleAnalytics.LogScreen ("FINAL LEVEL");
				varAnalitics = 0;
			}
		}else if(contadorSegundos < 625){
		buttonBlack = buttonBlack_9_bonus;
		generarFilaTodoNegro(posY);
		}else if(contadorSegundos < 635){
		buttonBlack = buttonBlack_8_bonus;
		generarFilaTodoNegro(posY);
		}else if(contadorSegundos < 645){
		buttonBlack = buttonBlack_7_bonus;
		generarFilaTodoNegro(posY);
		}else if(contadorSegundos < 655){
		buttonBlack = buttonBlack_6_bonus;
		generarFilaTodoNegro(posY);
		}else if(contadorSegundos < 665){
		buttonBlack = buttonBlack_5_bonus;
		generarFilaTodoNegro(posY);
		}else if(contadorSegundos < 675){
		buttonBlack = buttonBlack_4_bonus;
		generarFilaTodoNegro(posY);
		}else if(contadorSegundos < 685){
		buttonBlack = buttonBlack_3_bonus;
		generarFilaTodoNegro(posY);
		}else if(contadorSegundos < 695){
		buttonBlack = buttonBlack_2_bonus;
		generarFilaTodoNegro(posY);
		}else {
		buttonBlack = buttonBlack_1_bonus;
		generarFilaTodoNegro(posY);
		}

		rowGenerated++;
	}

	/// <summary>
	/// Four-column row with one black tile; the column is Random.value times 4, floored, so 0.6
	/// gives column 2 at x 0.75, with columns at x -2.25, -0.75, 0.75 and 2.25.
	/// </summary>
	void generarFilaNormal(float posY){
		int varNumeroColumnas;
		varNumeroColumnas = 4;
		float blackPosition = Mathf.FloorToInt (Random.value * varNumeroColumnas);

		for (int i = 0; i < varNumeroColumnas; ++i) {

			Transform button;
			float varZ = 0;
			if (blackPosition == i) {
				button = buttonBlack;
				// Black tiles get z -1 and white ones z 0, so the two kinds sit at different
				// depths.
				varZ = -1;
			} else {
				button = buttonWhite;
			}

			button = Instantiate(button);
			button.transform.parent = tombolContainer.transform;
			button.position = new Vector3 (-2.25f + (i * 1.5f), posY, varZ);

			// Each prefab used here must carry TilePressedScript, since GetComponent's result is
			// used directly; tileID records the column 0 to 3.
			button.GetComponent <TilePressedScript> ().tileID = i;

		}
	}

	/// <summary>
	/// Same layout with every column black, used only for the bonus bands from 605 seconds, after
	/// TilePressedScript has stopped counting misses at 595.
	/// </summary>
	void generarFilaTodoNegro(float posY){
		int varNumeroColumnas;
		varNumeroColumnas = 4;


		for (int i = 0; i < varNumeroColumnas; ++i) {

			Transform button;
			float varZ = 0;

				button = buttonBlack;
				varZ = -1;
		
			button = Instantiate(button);
			button.transform.parent = tombolContainer.transform;
			button.position = new Vector3 (-2.25f + (i * 1.5f), posY, varZ);


			button.GetComponent <TilePressedScript> ().tileID = i;

		}
	}

	/// <summary>
	/// Same layout with no black tile, giving a row with nothing to hit.
	/// </summary>
	void generarFilaTodoBlanco(float posY){
		int varNumeroColumnas;
		varNumeroColumnas = 4;


		for (int i = 0; i < varNumeroColumnas; ++i) {

			Transform button;
			float varZ = 0;

			button = buttonWhite;

			button = Instantiate(button);
			button.transform.parent = tombolContainer.transform;
			button.position = new Vector3 (-2.25f + (i * 1.5f), posY, varZ);


			button.GetComponent <TilePressedScript> ().tileID = i;

		}
	}



	void generateEndTile()
	{
		Transform tempTransform = Instantiate(buttonEnd);
		tempTransform.parent = tombolContainer.transform;
		tempTransform.position = new Vector2 (0f, 6.25f);
	}


	//generate a top row of tile
	//every time a row is 2 size - tile size generate a row so we have a infinity game
	public void generateTopRowOfTile()
	{
		//default position
		float maxY = -6f;
		// Finds the highest tile y, starting from -6, so an empty board gives a row at -3.5; a top
		// row at 3.75 gives a new row at 6.25.
		tiles = FindObjectsOfType<TilePressedScript>();
		foreach (TilePressedScript tile in tiles) {
			//make sure the tile exists
			if(tile != null)
			{
				//the highest tile possible is the y position of tile
				if( tile.transform.position.y  > maxY)
				{
					//set the new max y
					maxY = tile.transform.position.y ;
				}
			}
		}

		//generates the row
		generateRowOfTile(maxY + tileSize);
	}

	public void stopGame()
	{
		// Clearing startGame halts the counter and the scrolling in Update.
		startGame = false;
		tiles = FindObjectsOfType<TilePressedScript>();
		foreach (TilePressedScript tile in tiles) {
			if(tile != null)
			{
				Destroy(tile);
			}
		}
	}

	public void addTimerCustom(float value)
	{
		timerCustom += value;
	}

	void Awake()
	{
	}

	// Update is called once per frame
	void Update () {
	// Nothing advances until a black tile is touched, so the board waits after Start.
	if (startGame) {

		contadorSegundos = contadorSegundos + Time.deltaTime;
		// speed and its ramp steps are per frame at 60 frames a second; this scales them by the
		// frame time, so the scroll keeps to the seconds of the schedule at any frame rate.
		float frameScale = Time.deltaTime * 60;

		if (controladorVideo == 0){
			// Found by its clone name, so this depends on the start prefab being named TileStart.
			varFichaInicial = GameObject.Find ("TileStart(Clone)");
			Destroy (varFichaInicial);
			VarAnimacionFondo.SetActive(true);
			VarAnimacionFondo.GetComponent<Animator>().Play("AnimacionFondo1",0,300);

			controladorVideo = 1;
		}


		// if container is at specific position
		if (Mathf.Floor (tombolContainer.position.y % tileSize) >= -1f) {
			//do this once
			if (!haveGeneratedTiles) {
				//first generate the tiles at top
				generateTopRowOfTile ();

				haveGeneratedTiles = true;
			}
		}else{
			// The container moves down, so y % 2.5 lies between -2.5 and 0, and its floor is -1 or
			// 0 only in the first unit of each stretch. y -5.3 gives -0.3, floored -1, so a row is
			// added once; y -6.5 gives -1.5, floored -2, which lands here and rearms the latch. At
			// y 0 on the first frame a row is added at once.
			haveGeneratedTiles = false;
		}


		///INTRODUCCION

        if (contadorSegundos < 3.25f) {
			// 0.04 per frame is 2.4 units a second at 60 fps, about one row a second.
			speed = 0.04f;

        }
        else if (contadorSegundos < 25) {
			speed = 0.14f;
			
        }else if (contadorSegundos < 56) {


            if (speed < 0.16f) {
                // A step of 0.0005 per 60 fps frame adds 0.03 a second, so 0.14 to 0.16 takes
                // about 0.67 seconds; the check comes before the step, so speed can end one step
                // past the target.
                speed = speed + 0.0005f * frameScale;
            }
			
		}

		else if (contadorSegundos < 64) {


            if (speed > 0.0f) {
                // Slows toward a stop: at 0.03 a second, 0.16 falls to 0 in about 5.3 seconds of
                // this 8-second band.
                speed = speed - 0.0005f * frameScale;
            }
			
		}




//LAS OLAS

        else if (contadorSegundos < 80f) {

            if (varRotarCamara == false)
            {
                // Duration 0 turns the view upside down at once when the 64-second band begins.
                LeanTween.rotateZ(Camera.main.gameObject,180f,0);
                varRotarCamara = true;
            }

            if (speed < 0.12f) {
                speed = speed + 0.0005f * frameScale;
            }
		}

        else if (contadorSegundos < 85f) {

            if (varRotarCamara == true)
            {
                // Turns back over 20 seconds, so the tween runs well past this 5-second band.
                LeanTween.rotateZ(Camera.main.gameObject,0f,20);
                varRotarCamara = false;
            }

            if (speed > 0.1f) {
                speed = speed - 0.0005f * frameScale;
            }
		}




        else if(contadorSegundos < 100) {
			speed = 0.1f;
			
		}



		else if (contadorSegundos < 105f) {


            if (speed < 0.14f) {
                speed = speed + 0.0005f * frameScale;
            }

		}

		else if (contadorSegundos < 120f) {

			speed = 0.14f;

		}

        else if (contadorSegundos < 125f) {
            speed = 0.12f;

        }



		else if (contadorSegundos < 130) {

            if (speed < 0.15f) {
                speed = speed + 0.0005f * frameScale;
            }
		}

		else if (contadorSegundos < 184) {

			speed = 0.15f;

		}

        else if (contadorSegundos < 185f) {
            speed = 0.12f;

        }


		else if (contadorSegundos < 190) {

            if (speed < 0.18f) {
                speed = speed + 0.0005f * frameScale;
            }
		}

		else if (contadorSegundos < 240) {

			speed = 0.18f;

		}

        else if (contadorSegundos < 245f) {
            speed = 0.12f;

        }


		else if (contadorSegundos < 250) {

            if (speed < 0.19f) {
                speed = speed + 0.0005f * frameScale;
            }
		}

		else if (contadorSegundos < 300) {

			speed = 0.19f;

		}

        else if (contadorSegundos < 302f) {
            speed = 0.12f;

        }

        else if (contadorSegundos < 303) {
            if (varRotarCamara == false)
            {
                // Quarter turn over 1 second in the 302 to 303 band, while speed holds at the 0.12
                // set just before.
                LeanTween.rotateZ(Camera.main.gameObject,90f,1);
                varRotarCamara = true;
            }
        }


        else if (contadorSegundos < 306) {

			speed = 0.08f;

		}

		else if (contadorSegundos < 312) {

            if (speed < 0.15f) {
                // A slower ramp: 0.00035 per frame is 0.021 a second, so 0.08 to 0.15 takes about
                // 3.3 seconds of this 6-second band.
                speed = speed + 0.00035f * frameScale;
            }
		}


		else if (contadorSegundos < 332) { //DONDE EMPIEZAS
			
			speed = 0.15f;
			
		}

        else if (contadorSegundos < 333) {
            if (varRotarCamara == true)
            {
                // Turns to 270 degrees in the 332 to 333 band; the next band at 360 brings the
                // view back to 0.
                LeanTween.rotateZ(Camera.main.gameObject,270f,1);
                varRotarCamara = false;
            }
        }





		else if (contadorSegundos < 360) {

			speed = 0.15f;

		}

        else if (contadorSegundos < 361) {
            if (varRotarCamara == false)
            {
                LeanTween.rotateZ(Camera.main.gameObject,0f,1);
                varRotarCamara = true;
            }
        }

        else if (contadorSegundos < 365f) {
            speed = 0.12f;

        }


		else if (contadorSegundos < 370) {

            if (speed < 0.18f) {
                speed = speed + 0.0005f * frameScale;
            }
		}

		else if (contadorSegundos < 420) {

			speed = 0.18f;

		}

        else if (contadorSegundos < 425f) {
            speed = 0.12f;

        }


		else if (contadorSegundos < 430) {

            if (speed < 0.19f) {
                speed = speed + 0.0005f * frameScale;
            }
		}

		else if (contadorSegundos < 480) {

			speed = 0.19f;
			
		}

        else if (contadorSegundos < 485f) {
            speed = 0.12f;

        }

		else if (contadorSegundos < 490) {

            if (speed < 0.2f) {
                speed = speed + 0.0005f * frameScale;
            }
		}

		else if (contadorSegundos < 540) {

			speed = 0.2f;

		}

        else if (contadorSegundos < 545f) {
            speed = 0.12f;

        }


		else if (contadorSegundos < 550) {

            if (speed < 0.22f) {
                speed = speed + 0.0005f * frameScale;
            }
		}

		else if (contadorSegundos < 600) {

			// Peak speed: 0.22 is 13.2 units, or about 5.3 rows, a second at 60 fps.
			speed = 0.22f;

		}






		else if (contadorSegundos < 705) {
			
			// From 600 seconds speed drops to 0.15 while the all-black bonus rows come in.
			speed = 0.15f;
			
		}

		else if (contadorSegundos < 710) {
			
			// Holds the board still for the last 5 seconds before the game-over screen.
			speed = 0.0f;
			
		}

		else {

			// Clearing startGame makes this the last running frame of Update, so the game-over
			// prefab is created once.
			startGame = false;
			Instantiate(GlobalScript.Instance.gameOverInterfacePrefab);
		}

	
		//tombolContainer
		tombolContainer.position +=  Vector3.down * speed * frameScale;



	}
	}



}
