using UnityEngine;

public class nextlevel14 : MonoBehaviour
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


		// Only a collider tagged ball loads Level14, and one of the two colliders must be a
		// trigger.
		if(other.gameObject.CompareTag("ball"))
		{

			Application.LoadLevel ("Level14");
		}




	}

}
