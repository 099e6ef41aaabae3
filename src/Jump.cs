/*
 * Each physics step while btnStart is inactive, casts a ray down to find ground, pushes the body
 * up if a jump press was stored earlier, then holds it at x = 0 and z = 0, puts it back at y = 0
 * once it falls below -2, and zeroes the rotation's x, y and z parts.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Jump : MonoBehaviour
{

	public float força;
	public float Draio;
	public Rigidbody player_R;
	public GameObject btnStart;

	private bool cliquei;
	private bool chao;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	void FixedUpdate ()
	{
	
		if (btnStart.active == false)
		{

			RaycastHit hit;

			// Any hit clears cliquei whether or not it jumps, so a press is kept only while the
			// ray misses and is used on the first step that finds ground within Draio.
			if(Physics.Raycast(transform.position, -transform.up,out hit , Draio))
			{
				if (hit.collider != null)
				{

					chao = true;
				}else
				{

					chao = false;
				}

				if (chao && cliquei == true)
				{
					player_R.AddForce(Vector3.up * força * Time.deltaTime);
					cliquei = false;

				}else
				{
					cliquei = false;
				}

			}


			// The button is read after the raycast, so a press acts on the next physics step.
			if (CrossPlatformInputManager.GetButton("Jump"))
			{
				cliquei = true;

			}
				
			if (transform.position.x > 0 || transform.position.x < 0 ){
				Vector3 temp = transform.position;
				temp.x = 0;
				transform.position = temp;

			}
			if (transform.position.z > 0 || transform.position.z < 0) {

				Vector3 temp = transform.position;
				temp.z = 0;
				transform.position= temp;

			}
			if (transform.position.y < -2) {

				Vector3 temp = transform.position;
				temp.y = 0;
				transform.position = temp;

			}
			if (transform.rotation.x > 0 || transform.rotation.x < 0 ) {

				Quaternion temp = transform.rotation;
				temp.x = 0;
				transform.rotation = temp;
			}
			if (transform.rotation.y > 0 || transform.rotation.y < 0) {

				Quaternion temp = transform.rotation;
				temp.y = 0;
				transform.rotation = temp;
			}
			if (transform.rotation.z > 0 || transform.rotation.z < 0)
			{
				Quaternion temp = transform.rotation;
				temp.z = 0;
				transform.rotation = temp;

			}
		}
	}


}
