using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class menupla : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		// Level2 loads on any frame the continue button is held. The scene must be in the build
		// settings.
		if (CrossPlatformInputManager.GetButton("continue") )
		{
			Application.LoadLevel("Level2");

		}

	}





}
