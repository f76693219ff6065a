/*
 * Drives a slash on KillZombie: it spawns hitPrefab as a child at this position, plays the
 * attached audio and sets Slash. FixedUpdate then swaps Slash for Run during the Slash-to-Run
 * transition. Start must cache the Animator first.
 */
using UnityEngine;

public class Ninja : MonoBehaviour {

	public GameObject hitPrefab;	
	
	private Animator aPlayerMecAnim;
	
	void Start() 
	{
		aPlayerMecAnim = transform.Find("PlayerRotation/PlayerMesh/Prisoner(MecAnim)").GetComponent(typeof(Animator)) as Animator;	
	}
	
	void FixedUpdate()
	{
		AnimatorStateInfo aStateInfo = aPlayerMecAnim.GetCurrentAnimatorStateInfo(0);
		// The flags only change while this transition is active, and the check runs each physics
		// step.
		if(aPlayerMecAnim.GetAnimatorTransitionInfo(0).nameHash == Animator.StringToHash("Base.Slash -> Base.Run"))
		{
			aPlayerMecAnim.SetBool("Slash",false);
			aPlayerMecAnim.SetBool("Run",true);
		}
	}
		
	public void KillZombie() {
		GameObject hit = (GameObject)Instantiate(hitPrefab,transform.position,transform.localRotation);
		hit.transform.parent = transform;
		audio.Play();
		
		aPlayerMecAnim.SetBool("Slash", true);
	}
	
}
