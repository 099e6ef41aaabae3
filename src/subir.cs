using UnityEngine;

public class subir : MonoBehaviour {

	public float upx;
	public GameObject bntStart;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Once play starts, the object rises upx units on every frame.
		if (bntStart.active == false )
		{
			Vector3 temp = transform.position;
			temp.y += upx;
			transform.position = temp;


		}
		
	}
}
