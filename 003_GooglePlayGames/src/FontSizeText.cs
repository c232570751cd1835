using UnityEngine;

public class FontSizeText : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		guiText.fontSize = Screen.width/25;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
