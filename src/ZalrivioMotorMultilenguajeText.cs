/*
 * Puts the stored line under "Linea" plus lineaDeTextoNumero into the attached UI Text once, at
 * Start.
 */
using UnityEngine;

[RequireComponent(typeof(UnityEngine.UI.Text))]
public class ZalrivioMotorMultilenguajeText : MonoBehaviour {

	public int lineaDeTextoNumero;
	private UnityEngine.UI.Text Texto;
	

		void Start () {
		Texto = this.gameObject.GetComponent<UnityEngine.UI.Text>();
		Texto.text = PlayerPrefs.GetString("Linea" + lineaDeTextoNumero);

		}
		
		// Update is called once per frame
		void Update () {

		}
}
