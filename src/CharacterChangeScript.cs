/*
 * A shop entry for one ball. Each click moves one store point into the ball, and when the
 * remaining cost reaches zero the ball is unlocked and selected. Progress lives in an IdBallPair
 * taken from playerData, or created with pointPrice when none matches the id. Every change to
 * RemainingPoints saves the game. A single static check-mark image is moved under whichever entry
 * is selected.
 */
using System.Linq;

using UnityEngine;
using UnityEngine.UI;

public class CharacterChangeScript : MonoBehaviour {

	/// <summary>
	/// Shared by all entries: the first one to run Awake with a checkMark claims it and shows it.
	/// </summary>
	static public Image selectedMarker = null;

	public ushort id;
	public GameObject cover;
	public Color color;
	public AudioClip audioclip;
	public Image checkMark;
	public int pointPrice;
	public IdBallPair ballAmountPair;
	public Material material;
	private Text remainingPointsText;

	public int RemainingPoints{
		get{ return ballAmountPair.remaining;}
		// Each assignment triggers a save, including the zeroing done in SelectBall and
		// UnlockBall.
		set{ ballAmountPair.remaining = value;
			GameManager.Instance.Save ();
		}
	}

	void Awake() {
		if (selectedMarker == null && checkMark != null) {
			selectedMarker = checkMark;
			selectedMarker.gameObject.SetActive (true);
		}	
	}

	// Use this for initialization
	void Start () {
		remainingPointsText = GetComponentInChildren<Text> ();
		Button mButton = GetComponentInChildren<Button>();
		remainingPointsText.text = RemainingPoints + string.Empty;
		mButton.onClick.AddListener (() => {
			Clicked();
		});
		int savedCharacterID = GameManager.Instance.playerData.currentBallID;
		if (GameManager.Instance.playerData.boughtCharacterIDs.Contains (id)) {
			//when bought
			UnlockBall();
		}
		bool isFound = false;
		// If several pairs share this id, the last one found is kept.
		foreach (IdBallPair pair in GameManager.Instance.playerData.idRemainingPair) {
			if (pair != null && pair.id == id) {
				ballAmountPair = pair;
				isFound = true;
			}
		} 
		//set when doens't exist
		if (!isFound) {
			ballAmountPair = new IdBallPair ();
			ballAmountPair.id = id;
			ballAmountPair.remaining = pointPrice;
			GameManager.Instance.playerData.idRemainingPair.Add (ballAmountPair);
			GameManager.Instance.Save ();
		}
		//update point amount if unlocked
		remainingPointsText.text = string.Empty + ballAmountPair.remaining;
		// The entry matching the saved ball selects itself when the scene starts.
		if (savedCharacterID == id) {
			SelectBall();
		}
	}

	private void Clicked(){

		// One click spends exactly one store point, and only while both the ball and the store
		// still have points.
		if (RemainingPoints > 0 && GameManager.Instance.StorePoints > 0) {
			GameManager.Instance.StorePoints -= 1;
			RemainingPoints -= 1;
			remainingPointsText.text = RemainingPoints + string.Empty;
		}
		// Once the ball is fully paid, the first pass records the purchase, and every later click
		// on this entry just reselects it.
		if (RemainingPoints <= 0) {
			if (!GameManager.Instance.playerData.boughtCharacterIDs.Contains (id)) {
				GameManager.Instance.playerData.boughtCharacterIDs.Add (id);
				UnlockBall ();
				GameManager.Instance.Save ();
			}

			SelectBall ();
		}
	}

	//when bought it becomes selected
	private void SelectBall(){
		RemainingPoints = 0;
		GameManager.Instance.SetBallMaterial (id, material, audioclip);
		cover.SetActive (false);
		remainingPointsText.gameObject.SetActive (false);
		// Passing false keeps the marker's local layout, so it sits the same way on every entry.
		selectedMarker.gameObject.transform.SetParent (this.gameObject.transform, false);
		GameManager.Instance.Save ();
	}

	private void UnlockBall(){
		RemainingPoints = 0;
		cover.SetActive (false);
		remainingPointsText.gameObject.SetActive (false);
	}
}
