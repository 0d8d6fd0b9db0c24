/*
 * Holds a character's settings. Only SetObjectView acts: it shows lockedObj while state is false
 * and hides it when state is true. Init and AddListener do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterScript : MonoBehaviour {
	public bool state;
	public ushort characterID;
	public ushort characterScore;
	public GameObject lockedObj;
	public GameObject characterObj;
	public Image characterImage;

	// Use this for initialization
	void Start(){
	}

	public void SetObjectView () {
		lockedObj.SetActive (!state);

	}

	public void Init(Transform checkMark){

	}

	private void AddListener (Transform checkMark){
		
	}
}
