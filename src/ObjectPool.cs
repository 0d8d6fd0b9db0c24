/*
 * Keeps a fixed set of inactive copies of a prototype GameObject and hands them out at a given
 * position. A parallel bool array, indexed like the object array, tracks which copies are in use.
 * The constructor builds the set right away, so the other methods can assume the arrays exist.
 * Prepare or Recreate destroy the current copies and build new ones.
 */
using UnityEngine;

public class ObjectPool  {

    GameObject _objPrototype;
    SpawnBlock _sb;

    public ObjectPool(GameObject prototype, SpawnBlock sb, int objectCount)
    {
        _objPrototype = prototype;
        _objCountToCreate = objectCount;
        Start();
    }

    int _objCountToCreate;

    GameObject[] objs;
    bool[] inUseArray;

    Rigidbody rb;

	// Use this for initialization
	void Start () {
        // A count of zero or below falls back to ten copies, so a pool built with 0 or -5 still
        // holds ten objects.
        if (_objCountToCreate <= 0) _objCountToCreate = 10;

        Prepare(_objCountToCreate);

    }

    public void Init()
    {
        Debug.Log("initialization will be done here for object pools");
    }

    void Restart()
    {
        for (int i = 0; i < inUseArray.Length; i++)
        {
            objs[i].SetActive(false);
            inUseArray[i] = false;
        }
    }

    public void Recreate()
    {
        Prepare(_objCountToCreate);
    }
	
    /// <summary>
    /// Each call destroys the objects of an earlier set and instantiates a fresh one.
    /// </summary>
    public void Prepare(int size)
    {
        for (int i = 0; objs != null && i < objs.Length; i++)
        {
            GameObject.Destroy(objs[i]);
        }
        objs = new GameObject[size];
        inUseArray = new bool[size];

        for (int i = 0; i < size; i++)
        {
            objs[i] = GameObject.Instantiate(_objPrototype);
            objs[i].SetActive(false);
            inUseArray[i] = false;
        }
    }

    public GameObject GetObject(Vector3 position)
    {
        // Scans from index 0 and takes the first free slot, so low indexes are reused first; when
        // every slot is in use it returns null.
        for (int i = 0; i < objs.Length; i++)
        {
            if (!inUseArray[i])
            {
                inUseArray[i] = true;
                rb = objs[i].GetComponent<Rigidbody>();
                // Clears spin left from an earlier use and restores the prototype's rotation
                // before the object is shown again.
                if (rb != null) rb.angularVelocity = Vector3.zero;
                objs[i].transform.rotation = _objPrototype.transform.rotation;
                objs[i].transform.position = position;
                objs[i].SetActive(true);
                return objs[i];
            }
        }
        return null;
    }

    public void PutBack(GameObject obj)
    {
        for (int i = 0; i < objs.Length; i++)
        {
            // Matches by reference against this pool's own copies, so an object from elsewhere is
            // left untouched.
            if (obj == objs[i])
            {
                obj.SetActive(false);
                inUseArray[i] = false;
            }
        }
    }

    public void CheckActiveBlocks()
    {
        for (int i = 0; i < objs.Length; i++)
        {
            if (inUseArray[i])
            {
                GameObject go = objs[i];
                // An in-use object whose z has reached -3 or less, such as -3.2, goes back to the
                // pool on this check.
                if (go.transform.position.z <= -3)
                {
                    PutBack(go);
                }
            }
        }
    }

    public void AllBack()
    {
        for (int i = 0; i < objs.Length; i++)
        {
            objs[i].SetActive(false);
            inUseArray[i] = false;
        }
    }
}
