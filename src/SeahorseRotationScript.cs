/*
 * While arrow keys are held, this object rotates at 20 degrees per second. Up and down tilt it
 * about its own x axis, and left and right turn it about the world y axis.
 */
using UnityEngine;

public class SeahorseRotationScript : MonoBehaviour 
{
	public Transform Seahorse;

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKey ("down")) 
		{
			transform.Rotate( Vector3.right * 20 * Time.deltaTime);
		}
		if (Input.GetKey ("left")) 
		{
			transform.Rotate( Vector3.up * 20 * Time.deltaTime, Space.World);
		}
		if (Input.GetKey ("up")) 
		{
			transform.Rotate(-Vector3.right * 20 * Time.deltaTime);
		}
		if (Input.GetKey ("right")) 
		{
			transform.Rotate(-Vector3.up * 20 * Time.deltaTime, Space.World);
		}
	}
}
