/*
 * Swaps the skinned mesh between seahorse and seahorselow with one invisible button and reloads
 * scene 0 with another. State records which mesh was assigned last.
 */
using UnityEngine;

public class SeahorseMeshesScript : MonoBehaviour {
	public Mesh seahorse;
	public Mesh seahorselow;
	public int State = 1;

	
	public GUIStyle invisibleButton;

	void OnGUI () 
	{
		MainMenuGUI();
	}
	

	
	void LoadMesha()
	{	
		State = 1;
		GetComponent<SkinnedMeshRenderer>().sharedMesh = seahorse;
		
	}
	void LoadMeshb()
	{	
		State = 2;
		GetComponent<SkinnedMeshRenderer>().sharedMesh = seahorselow;
		
	}

	void MainMenuGUI()
	{
		int xCenter = (Screen.width - 600)/2;
		int yCenter = (Screen.height - 600)/2;

		if(GUI.Button(new Rect(xCenter + 400, yCenter + 500, 200, 50),"",invisibleButton))
		{
			// State starts at 1 and this script assigns no mesh before a click, so the first click
			// loads seahorselow.
			if (State == 2)
			{
				LoadMesha();
			}
			else if (State == 1)
			{
				LoadMeshb();
			}
		}
		if(GUI.Button(new Rect(xCenter + 400, yCenter + 550 ,200, 50),"",invisibleButton))
		{
			Application.LoadLevel(0);
		}


	}
}
