/*
 * Title screen: Start frees and shows the cursor, and OnGUI draws a half-size logo, a skinned
 * label and a PLAY button that loads Town_Normal.
 */
using UnityEngine;

[System.Serializable]
public class TitleMenu : MonoBehaviour
{
public GUISkin newSkin;

public Texture2D Logo;


public void Start ()

{


	
	Screen.lockCursor = false;
	Screen.showCursor = true;
}

public void Update ()


{

}

public void OnGUI() 

{
	
	// For example, a 400-wide logo on a 1920 screen gets x = 1920 - 200 + 50 = 1770.
	GUI.Label (new Rect(Screen.width - Logo.width / 2 +50 ,Screen.height - Logo.height /2 , Logo.width /2 , Logo.height /2 ), Logo);
	
	GUI.skin = newSkin;
	
	GUI.Label (new Rect(10, 0, 500, 300), "ERROR #53 - Unknown; CAN NOT LOAD TITLE IMAGE!");
	
	if(GUI.Button (new Rect((Screen.width/2)-100 , Screen.height-100 , 200 , 100 ), "PLAY!"))
		Application.LoadLevel("Town_Normal");

	
}

}
