/*
 * Holds this camera for a short opening shot, then hands the view back to the player camera.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class woodland1camera : MonoBehaviour
{
public Camera playercam;
public Camera thiscam;

public bool showgui;

public GUISkin newSkin;


public IEnumerator Start ()

{





if (showgui == false)
{
	yield return new WaitForSeconds(2.5f);
      thiscam.enabled = false;
	playercam.enabled = true;
}


	
	// The four-second hold leaves time to read Jack's line.
	if (showgui)

{
	yield return new WaitForSeconds(4);
      thiscam.enabled = false;
	playercam.enabled = true;
}
}

public void Update ()

{


}


public void OnGUI()

{



	GUI.skin = newSkin;

if (showgui)
{
	// The box stays up as long as showgui is true, even after the cameras switch back.
	GUI.Box (new Rect(0, 0, 300, 100), "Jack");
	
      GUI.Label (new Rect(10, 20, 290, 300), "Mwahahaha! This will be fun!");
}
}

}
