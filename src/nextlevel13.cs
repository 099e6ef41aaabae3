using UnityEngine;

public class nextlevel13 : MonoBehaviour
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


		// Only an object tagged ball loads Level13, and this needs a trigger collider on one side.
		if(other.gameObject.CompareTag("ball"))
		{

			Application.LoadLevel ("Level13");
		}




	}

}
