/*
 * Cycles the renderer through eight materials with two invisible buttons at the bottom left of the
 * centred area. State numbers the current material, and each click steps it, applies it, wraps
 * past either end and applies again.
 */
using UnityEngine;

public class SeahorseMaterialsScript : MonoBehaviour {

	public Material green;
	public Material yellow;
	public Material red;
	public Material blue;
	public Material green2;
	public Material yellow2;
	public Material red2;
	public Material blue2;
	public int State = 1;

	public GUIStyle invisibleButton;

	// Use this for initialization
	void Start ()
	{
		renderer.material = green;
		State = 1;
	}

	void OnGUI () 
	{
		MainMenuGUI();
	}
	
	/// <summary>
	/// The order is green, green2, blue, blue2, red, red2, yellow, yellow2. Values outside 1 to 8
	/// leave the material unchanged.
	/// </summary>
	void LoadMaterial()
	{	
		if (State == 1) 
		{
			renderer.material = green;
		}
		if (State == 2) 
		{
			renderer.material = green2;
		}
		if (State == 3) 
		{
			renderer.material = blue;
		}
		if (State == 4) 
		{
			renderer.material = blue2;
		}
		if (State == 5) 
		{
			renderer.material = red;
		}
		if (State == 6) 
		{
			renderer.material = red2;
		}
		if (State == 7) 
		{
			renderer.material = yellow;
		}
		if (State == 8) 
		{
			renderer.material = yellow2;
		}

	}

	void MainMenuGUI()
	{
		int xCenter = (Screen.width - 600)/2;
		int yCenter = (Screen.height - 600)/2;
		

		if(GUI.Button(new Rect(xCenter, yCenter + 500, 200, 50),"",invisibleButton))
		{
			
			if (State < 9)
			{
				State = State + 1;
			}
			LoadMaterial();
			
			// From 8, the step gives 9, which loads nothing, then wraps to 1 so green is applied.
			if (State == 9)
			{
				State = 1;
			}
			LoadMaterial();
		}
		if(GUI.Button(new Rect(xCenter, yCenter + 550 ,200, 50),"",invisibleButton))
		{
			
			if (State > 0)
			{
				State = State - 1;
			}
			LoadMaterial();
			if (State == 0)
			{
				State = 8;
			}
			
			LoadMaterial();
		}
	}
}
