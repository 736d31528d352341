using UnityEngine;

//skripta na svakom skrivenom objektu: kljuc i prevedena rec za listu
public class HiddenObject : MonoBehaviour
{
	public string hiddenObjectName;
	public string translatedWord;
}
