/*
 * Runs a short scripted scene with the king once the object named "Player" enters this trigger.
 * OnTriggerEnter sets showgui and part1, and Update then starts Part1. Part1, Part2, Part3 and End
 * are coroutines that run one after another: each waits, moves the flags on to the next stage and
 * starts the next coroutine. OnGUI reads those flags every frame to pick the dialogue line and, at
 * the end, to draw the full-screen texture.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TalkToKing2 : MonoBehaviour

{
public Transform henchman1;
public Transform henchman2;
public Transform jack;
public Camera playercam;
public Camera kingcam;
public Camera jackcam;
public Camera eastcam;

public bool showgui;

public bool part1;
public bool part2;
public bool part3;
public bool end;

public bool showmessage = true;

public BoxCollider nextlevel;

public bool showterror;
public bool showhorror;
public Texture2D aTexture;

public GUISkin newSkin;

public void Start () 


{}

public void Update ()

{



// Talking starts once, when the trigger has set both showgui and part1. From then on the objective
// label stays hidden.
if (showgui)

{
		if (part1 && showmessage)

		StartCoroutine(Part1());

      showmessage = false;
}
}

	

public IEnumerator Part1()

{

playercam.enabled = false;

kingcam.enabled = true;

// The next flag is set before the current one is cleared, with no frame between them, so OnGUI
// only ever sees one stage flag true.
yield return new WaitForSeconds(4);

part2 = true;

part1 = false;
StartCoroutine(Part2());

}

public IEnumerator Part2()

{

yield return new WaitForSeconds(8);

part3 = true;

part2 = false;

StartCoroutine(Part3());

}

public IEnumerator Part3()

{
	yield return new WaitForSeconds(8);

	end = true;

	part3 = false;

	StartCoroutine(End());

}


public IEnumerator End()

{
	playercam.enabled = true;
	Destroy(henchman1.gameObject);
	
	Destroy(henchman2.gameObject);
	
	Destroy(jack.gameObject);
	



// End starts 4 + 8 + 8 = 20 seconds after entry, and the level loads 12 + 1.5 = 13.5 seconds after
// that, so about 33.5 seconds in all.
yield return new WaitForSeconds(12);
	showhorror = true;
    GetComponent<AudioSource>().Play();
	yield return new WaitForSeconds(1.5f);
	Application.LoadLevel("Terror");




}
public void OnTriggerEnter (Collider other)

{
if(other.name == "Player")

{
showgui = true;
part1 = true;
}

}


public void OnTriggerExit (Collider other)

{

if(other.name == "Player")

{

// With the collider off, walking back in cannot start the scene a second time.
GetComponent<BoxCollider>().enabled = false;

}

}

	

public void OnGUI()

{




	GUI.skin = newSkin;
	
	
	if (showmessage)
	{
		GUI.Label (new Rect(10, (Screen.height - 20), 400, 300), "Objective: Talk To The King.");
	}
	
	
	if (showgui)
	{
		GUI.Box (new Rect(0, 0, 300, 200), "King");
		
		if (part1 == true)

        
			GUI.Label (new Rect(10, 20, 290, 300), "Great work adventurer, you defeated Jack!");
		
		if (part2 == true)

        
			GUI.Label (new Rect(10, 20, 290, 300), "ERROR #53 - Unknown ");
		
		if (part3 == true)

        
			GUI.Label (new Rect(10, 20, 290, 300), "Please defeat Jack and his henchmen and get our gold back! Head East of the town into the woods and your sure to find him there.  Your reward will be great!");
		
		if (end == true)

        
			GUI.Label (new Rect(10, 20, 290, 300), "#DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH_DEATH#");
	}
	
	
	if (showhorror)
	{
		// This is drawn after the dialogue box, so it covers the whole screen, box included.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), aTexture);
	}
}
}
