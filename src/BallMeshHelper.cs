using UnityEngine;

public class BallMeshHelper : MonoBehaviour {

	public GameObject shadowSprite;
	public ParticleSystem divisionParticleEffect;

	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void DivisionAnimationEffect(){
		// Prefabs may leave this empty, and then nothing plays.
		if (divisionParticleEffect) {
			divisionParticleEffect.Play();

		}
	}
}
