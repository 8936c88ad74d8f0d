/*
 * Puts the stored line under "Linea" plus lineaDeTextoNumero into the attached TextMesh once, at
 * Start.
 */
using UnityEngine;

[RequireComponent(typeof(TextMesh))]
public class ZalrivioMotorMultilenguajeTextMesh : MonoBehaviour {

	public int lineaDeTextoNumero;
    private TextMesh Texto;
	

		void Start () {
		Texto = this.gameObject.GetComponent<TextMesh>();
		Texto.text = PlayerPrefs.GetString("Linea" + lineaDeTextoNumero);

		}
		
		// Update is called once per frame
		void Update () {

		}
}
