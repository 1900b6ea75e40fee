/*
 * Draws the same title screen as TitleMenu, with the cursor freed, the half-size logo and the
 * skinned label.
 */
using UnityEngine;

[System.Serializable]
public class TitleMenubroke : MonoBehaviour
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
	
	GUI.Label (new Rect(Screen.width - Logo.width / 2 +50 ,Screen.height - Logo.height /2 , Logo.width /2 , Logo.height /2 ), Logo);
	
	GUI.skin = newSkin;
	
	GUI.Label (new Rect(10, 0, 500, 300), "ERROR #53 - Unknown; CAN NOT LOAD TITLE IMAGE!");
	
	// The button's return value is ignored, so clicking it loads nothing.
	GUI.Button (new Rect((Screen.width/2)-100 , Screen.height-100 , 200 , 100 ), "PLAY!");

	
}

}
