/*
 * Drives a clip viewer for the seahorse. Start puts fifteen clips on animation layer 1, mixed onto
 * the Seahorse transform, and two invisible GUI buttons step State forward or back through them.
 * Each click changes State, cross-fades to the clip that State numbers, wraps past either end and
 * cross-fades again, so the clips from idle1 to die loop in both directions.
 */
using UnityEngine;

public class SeahorseAnimationsScript : MonoBehaviour {
	public Transform Seahorse;

	public AnimationClip idle1;
	public AnimationClip idle1flow;
	public AnimationClip idle2;
	public AnimationClip idle2flow;
	public AnimationClip swim1;
	public AnimationClip swim1flow;
	public AnimationClip swim2start;
	public AnimationClip swim2;
	public AnimationClip swim2stop;
	public AnimationClip swim2flow;
	public AnimationClip turnaround;
	public AnimationClip turnaroundflow;
	public AnimationClip attack;
	public AnimationClip hit;
	public AnimationClip die;

	public int State = 1;

	public GUIStyle invisibleButton;

	void SetupSeahorseAnimation(AnimationClip animationClip)
	{
		// The clip state is looked up by the clip's name, so the clip must be in this object's
		// Animation component under that name.
		AnimationState state = animation[animationClip.name];
		state.layer = 1;	// IMPORTANT! will animate this layer over the animations already running!
		state.AddMixingTransform(Seahorse);
		// Every setup call sets State back to 1, so after Start the viewer begins on idle1.
		State = 1;
	}

	void OnGUI () 
	{
		MainMenuGUI();
	}
	
	void Start ()
	{
		// seahorse animations on different parts
		SetupSeahorseAnimation (idle1);
		SetupSeahorseAnimation (idle1flow);
		SetupSeahorseAnimation (idle2);
		SetupSeahorseAnimation (idle2flow);
		SetupSeahorseAnimation (swim1);
		SetupSeahorseAnimation (swim1flow);
		SetupSeahorseAnimation (swim2start);
		SetupSeahorseAnimation (swim2);
		SetupSeahorseAnimation (swim2stop);
		SetupSeahorseAnimation (swim2flow);
		SetupSeahorseAnimation (turnaround);
		SetupSeahorseAnimation (turnaroundflow);
		SetupSeahorseAnimation (attack);
		SetupSeahorseAnimation (hit);
		SetupSeahorseAnimation (die);
	}


	/// <summary>
	/// States 1 to 15 map to the clips in field order. Any other value, such as the 0 or 16 that a
	/// click produces for a moment, matches no branch and leaves the current clip playing.
	/// </summary>
	void LoadAnimation()
	{	
		if (State == 1) 
		{
			animation.CrossFade(idle1.name);
		}
		if (State == 2) 
		{
			animation.CrossFade(idle1flow.name);
		}
		if (State == 3) 
		{
			animation.CrossFade(idle2.name);
		}
		if (State == 4) 
		{
			animation.CrossFade(idle2flow.name);
		}
		if (State == 5) 
		{
			animation.CrossFade(swim1.name);
		}
		if (State == 6) 
		{
			animation.CrossFade(swim1flow.name);
		}
		if (State == 7) 
		{
			animation.CrossFade(swim2start.name);
		}
		if (State == 8) 
		{
			animation.CrossFade(swim2.name);
		}
		if (State == 9) 
		{
			animation.CrossFade(swim2stop.name);
		}
		if (State == 10) 
		{
			animation.CrossFade(swim2flow.name);
		}
		if (State == 11) 
		{
			animation.CrossFade(turnaround.name);
		}
		if (State == 12) 
		{
			animation.CrossFade(turnaroundflow.name);
		}
		if (State == 13) 
		{
			animation.CrossFade(attack.name);
		}
		if (State == 14) 
		{
			animation.CrossFade(hit.name);
		}
		if (State == 15) 
		{
			animation.CrossFade(die.name);
		}
	}

	void MainMenuGUI()
	{
		// This centres a 600 by 600 area. On a 1024 by 768 screen its corner is at (212, 84), and
		// the two 300-wide buttons fill its top row.
		int xCenter = (Screen.width - 600)/2;
		int yCenter = (Screen.height - 600)/2;

		if(GUI.Button(new Rect(xCenter, yCenter , 300, 50),"",invisibleButton))
		{
			if (State < 16)
			{
				State = State + 1;
			}
			LoadAnimation();
			
			// From 15, a click gives 16, which the first load ignores. Wrapping to 1 lets the
			// second load fade to idle1.
			if (State == 16)
			{
				State = 1;
			}
			LoadAnimation();
		}
		if(GUI.Button(new Rect(xCenter + 300, yCenter ,300, 50),"",invisibleButton))
		{
			if (State > 0)
			{
				State = State - 1;
			}
			LoadAnimation();
			// Stepping back from 1 gives 0, so the wrap to 15 plays die.
			if (State == 0)
			{
				State = 15;
			}
			LoadAnimation();
		}
	}
}
