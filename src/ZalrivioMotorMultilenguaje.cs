/*
 * Picks the text file that matches the device language and stores it line by line in PlayerPrefs,
 * where the text components look up their lines. Each language asset is assigned in the Inspector.
 * An unassigned asset, a language with no field, or Unknown all fall back to English. The file is
 * split into non-empty lines, which are stored under the keys "Linea1", "Linea2" and so on.
 * Readers fetch these keys in their Start, so this Awake must run first; Unity runs Awake for the
 * objects in a loaded scene before any of their Start calls.
 */
using UnityEngine;
using System;



public class ZalrivioMotorMultilenguaje : MonoBehaviour {

	//Origen para cargar los textos
	private SystemLanguage idiomaSistema;
	/// <summary>
	/// This holds the whole contents of the chosen file until it is split into lines.
	/// </summary>
	private string textoElegido;

	/// <summary>
	/// Each of these fields may be left empty in the Inspector, and an empty one means that
	/// language uses the English file.
	/// </summary>
	public TextAsset Afrikaans;
	public TextAsset Arabic;
	public TextAsset Basque;
	public TextAsset Belarusian;
	public TextAsset Bulgarian;
	public TextAsset Catalan;
	public TextAsset Chinese;
	public TextAsset Czech;
	public TextAsset Danish;
	public TextAsset Dutch;
	public TextAsset English;
	public TextAsset Estonian;
	public TextAsset Faroese;
	public TextAsset Finnish;
	public TextAsset French;
	public TextAsset German;
	public TextAsset Greek;
	public TextAsset Hebrew;
	public TextAsset Hugarian;
	public TextAsset Icelandic;
	public TextAsset Indonesian;
	public TextAsset Italian;
	public TextAsset Japanese;
	public TextAsset Korean;
	public TextAsset Latvian;
	public TextAsset Lithuanian;
	public TextAsset Norwegian;
	public TextAsset Polish;
	public TextAsset Portuguese;
	public TextAsset Romanian;
	public TextAsset Russian;
	public TextAsset SerboCroatian;
	public TextAsset Slovak;
	public TextAsset Slovenian;
	public TextAsset Spanish;
	public TextAsset Swedish;
	public TextAsset Thai;
	public TextAsset Turkish;
	public TextAsset Ukrainian;
	public TextAsset Unknown;
	public TextAsset Vietnamese;

		void Awake(){

			// English is the fallback for every other branch, so without it nothing can be stored.
			// In that case the quit call runs and no keys are written; in the Editor,
			// Application.Quit has no effect.
			if(English == null){
			Debug.LogWarning("IMPORTANTE --- EL IDIOMA INGLES ES OBLIGATORIO ASIGNARLO AL ADMINISTRADOR DE IDIOMAS CHAVAL");
			Application.Quit();
			}else
			{
			
			// The language is read once here and never rechecked, so a language change on the
			// device only takes effect on the next load of this object.
			idiomaSistema = Application.systemLanguage;
		
			if(idiomaSistema == SystemLanguage.Afrikaans){
			if (Afrikaans != null){
			textoElegido = Afrikaans.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Arabic){
			if (Arabic != null){
			textoElegido = Arabic.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Basque){
			if (Basque != null){
			textoElegido = Basque.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Belarusian){
			if (Belarusian != null){
			textoElegido = Belarusian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Bulgarian){
			if (Bulgarian != null){
			textoElegido = Bulgarian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Catalan){
			if (Catalan != null){
			textoElegido = Catalan.text;
			}else {
			textoElegido = English.text;
			}
			}
			
			else if (idiomaSistema == SystemLanguage.Chinese){	
			// Chinese, ChineseSimplified and ChineseTraditional all use the single Chinese asset.
			if (Chinese != null){
			textoElegido = Chinese.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.ChineseSimplified){
			if (Chinese != null){
			textoElegido = Chinese.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.ChineseTraditional){
			if (Chinese != null){
			textoElegido = Chinese.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Czech){
			if (Czech != null){
			textoElegido = Czech.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Danish){
			if (Danish != null){
			textoElegido = Danish.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Dutch){
			if (Dutch != null){
			textoElegido = Dutch.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.English){
			// This needs no null check, because the outer branch already ensured that English is
			// assigned.
			textoElegido = English.text;
			}else if (idiomaSistema == SystemLanguage.Estonian){
			if (Estonian != null){
			textoElegido = Estonian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Faroese){
			if (Faroese != null){
			textoElegido = Faroese.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Finnish){
			if (Finnish != null){
			textoElegido = Finnish.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.French){
			if (French != null){
			textoElegido = French.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.German){
			if (German != null){
			textoElegido = German.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Greek){
			if (Greek != null){
			textoElegido = Greek.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Hebrew){
			if (Hebrew != null){
			textoElegido = Hebrew.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Hugarian){
			if (Hugarian != null){
			textoElegido = Hugarian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Icelandic){
			if (Icelandic != null){
			textoElegido = Icelandic.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Indonesian){
			if (Indonesian != null){
			textoElegido = Indonesian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Italian){
			if (Italian != null){
			textoElegido = Italian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Japanese){
			if (Japanese != null){
			textoElegido = Japanese.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Korean){
			if (Korean != null){
			textoElegido = Korean.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Latvian){
			if (Latvian != null){
			textoElegido = Latvian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Lithuanian){
			if (Lithuanian != null){
			textoElegido = Lithuanian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Norwegian){
			if (Norwegian != null){
			textoElegido = Norwegian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Polish){
			if (Polish != null){
			textoElegido = Polish.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Portuguese){
			if (Portuguese != null){
			textoElegido = Portuguese.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Romanian){
			if (Romanian != null){
			textoElegido = Romanian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Russian){
			if (Russian != null){
			textoElegido = Russian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.SerboCroatian){
			if (SerboCroatian != null){
			textoElegido = SerboCroatian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Slovak){
			if (Slovak != null){
			textoElegido = Slovak.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Slovenian){
			if (Slovenian != null){
			textoElegido = Slovenian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Spanish){
			if (Spanish != null){
			textoElegido = Spanish.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Swedish){
			if (Swedish != null){
			textoElegido = Swedish.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Thai){
			if (Thai != null){
			textoElegido = Thai.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Turkish){
			if (Turkish != null){
			textoElegido = Turkish.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Ukrainian){
			if (Ukrainian != null){
			textoElegido = Ukrainian.text;
			}else {
			textoElegido = English.text;
			}
			}else if (idiomaSistema == SystemLanguage.Unknown){
			// An unrecognised device language always uses English.
			textoElegido = English.text;
			}else if (idiomaSistema == SystemLanguage.Vietnamese){
			if (Vietnamese != null){
			textoElegido = Vietnamese.text;
			}else {
			textoElegido = English.text;
			}
			}else {
			// This covers any SystemLanguage value that has no field here.
			textoElegido = English.text;
			}
		
		// This is a final guard, so the split below always has English text to work with.
		if (textoElegido == null)
			textoElegido = English.text;
		
		// Splits on Windows or Unix line ends, whichever the file has. Empty entries are dropped, so
		// blank lines in the file take no number and the lines after them move up.
		string[] lineas = textoElegido.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		
		// This count is the highest key number written.
		int lenghtArchivo = lineas.Length;
		
			// Keys are numbered from 1, not 0. For a file with three non-empty lines, "Linea1" to
			// "Linea3" get lineas[0] to lineas[2]. Keys above the count are left untouched, so
			// values written earlier under those numbers stay.
			for(int i = 1; i<lenghtArchivo+1; i++ ){
			PlayerPrefs.SetString("Linea" + i, lineas[i-1]);
			}
			}

		}
		

}
