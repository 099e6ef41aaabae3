/*
 * Raises currentamout by speed per second each frame and shows its whole part as a percent until
 * it reaches 100, then hides TxtLoading and shows DONE; the bar fill is currentamout/100.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loadig : MonoBehaviour {
	public Transform LoadingBar;
	public Transform TxtIndicador;
	public Transform TxtLoading;
	[SerializeField]
	private float currentamout;
	[SerializeField]
	private float speed;

	// Update is called once per frame
	public void Update () {
		if (currentamout < 100) {

			currentamout += speed * Time.deltaTime;
			TxtIndicador.GetComponent<Text>().text = ((int)currentamout).ToString()+"%";

			TxtLoading.gameObject.SetActive(true);
		} else {
			TxtLoading.gameObject.SetActive(false);
			TxtIndicador.GetComponent<Text>().text = "DONE";
		}

		LoadingBar.GetComponent<Image>().fillAmount = currentamout/100;
	}
}
