/*
 * Pushes itself with a fixed force on any collision and hands itself back to the "blank" pool when
 * a Player-tagged trigger touches it.
 */
using UnityEngine;

public class BlankBehavior : MonoBehaviour {

	private ObjectPool tiedPool;

	// Use this for initialization
	private void Start () {
		// The pool is looked up here, so tiedPool stays null until Start has run.
		tiedPool = PoolManager.Instance.GetPoolWithTag("blank");
	}
	
	private void OnCollisionEnter (Collision collision) {
		gameObject.GetComponent<Rigidbody> ().AddForce (new Vector3 (200, 100, 0));
	}

	private void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag ("Player")) {
			tiedPool.PutBack(this.gameObject);
		}
	}
}
