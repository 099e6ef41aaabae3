using UnityEngine;

public class movecamera : MonoBehaviour
{

	public GameObject objcamera;


	//Var local para obter a posição inicial do objeto
	private Vector3 posicaoinicial;

	// Use this for initialization
	void Start ()
	{
	
		// The offset is taken once at start, so this object keeps the same distance from objcamera
		// afterwards.
		posicaoinicial = transform.position - objcamera.transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		transform.position = objcamera.transform.position + posicaoinicial;
	}
}
