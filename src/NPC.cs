using UnityEngine;

public class NPC : MonoBehaviour {

	public AnimationClip[] Clips;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!animation.isPlaying){
			// Integer Random.Range excludes the max, so any clip index is valid.
			int i = Random.Range(0,Clips.Length);
			animation.clip = Clips[i];
			animation.Play();
			}
	}
}
