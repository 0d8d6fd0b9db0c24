/*
 * Pushes itself with a fixed force on any collision and hands itself back to the "block" pool when
 * a Player-tagged trigger touches it.
 */
using UnityEngine;

public class BlockBehavior : MonoBehaviour {

    private ObjectPool tiedPool;
	// Use this for initialization
	void Start () {
        // The pool is looked up here, so tiedPool stays null until Start has run.
        tiedPool = PoolManager.Instance.GetPoolWithTag("block");
	}

	private void OnCollisionEnter (Collision collision) {
		gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(200f, 100, 0));
	}

	private void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag("Player")) {
            tiedPool.PutBack(gameObject);
		}
	}
}
