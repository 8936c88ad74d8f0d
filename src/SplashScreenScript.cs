using UnityEngine;

public class SplashScreenScript : MonoBehaviour {
	int varNumeroSesion;

	public float duration;

	public string sponsorURL;

	void Start()
	{
		if (!PlayerPrefs.HasKey("NumeroSesion"))
			{
				PlayerPrefs.SetInt("NumeroSesion", 0);//Si no existe una variable para guardar el número de sesión se le crea
			}
		
			varNumeroSesion = PlayerPrefs.GetInt("NumeroSesion");
		
			// The first launch stores 1, and each later launch adds one.
			varNumeroSesion = varNumeroSesion+1;
		
			PlayerPrefs.SetInt("NumeroSesion", varNumeroSesion);
		
			print(varNumeroSesion);


		if (!PlayerPrefs.HasKey("NumeroPartida"))
		{
			PlayerPrefs.SetInt("NumeroPartida", 0);//Si no existe una variable para guardar el número de partida se le crea
		}
		
			PlayerPrefs.SetInt("NumeroPartida", 0);//Pone el número de partida a 0
		
			// Flushes both counters before leaving this scene, so quitting from the menu keeps
			// them.
			PlayerPrefs.Save();

		Application.LoadLevel (1);
	}
}
