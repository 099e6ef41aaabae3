using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Rotation : MonoBehaviour
{

	public float rot;
	public GameObject btnStart;
	// Use this for initialization
	void Start ()
	{

		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (btnStart.active == false)
		{

			// The level turns by rot degrees around z on every frame a button is held. Right is
			// negative and left is positive.
			if (CrossPlatformInputManager.GetButton ("Direita")) {

				transform.Rotate (0, 0, -rot);

			}

			if (CrossPlatformInputManager.GetButton ("Esquerda")) {

				transform.Rotate (0, 0, rot);

			}
		}
		
	}

}
