using UnityEngine;
using UnityEngine.UI;

public class DialogScript : MonoBehaviour {

	private Button closeButton;
	// Use this for initialization
	void Start () {
		closeButton = GetComponentInChildren<Button>();
		if (closeButton) {
			closeButton.onClick.AddListener(() => {
				// Only the Canvas is disabled; the GameObject and its scripts stay active.
				gameObject.GetComponent<Canvas>().enabled = false;
			});
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
