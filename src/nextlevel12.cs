using UnityEngine;

public class nextlevel12 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter(Collider other){


		// Only a collider tagged ball loads Level12, and one of the two colliders must be a
		// trigger.
		if(other.gameObject.CompareTag("ball"))
		{

			Application.LoadLevel ("Level12");
		}




	}

}
