using System.Collections.Generic;
using UnityEngine;

public class PoolManager : MonoBehaviour
{
    #region Singleton
    private static PoolManager instance = null;

    public static PoolManager Instance
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType<PoolManager>();

            return instance;
        }
    }
    #endregion

    [System.Serializable]
    public class Pool
    {
        public string tag;
        public GameObject prototype;
        public int count;
    }

    public List<Pool> pools;
    private Dictionary<string, ObjectPool> poolDictionary = new Dictionary<string, ObjectPool>();

    #region Unity API
    void Awake()
    {
        // One pool per tag, built up front from the scene's prototypes.
        foreach (Pool pool in pools)
        {
            poolDictionary[pool.tag] = new ObjectPool(pool.prototype, null, pool.count);
        }
    }
    #endregion

    public ObjectPool GetPoolWithTag(string tag)
    {
        return poolDictionary[tag];
    }

    /// <summary>
    /// Returns every piece of every pool.
    /// </summary>
    public void AllBack()
    {
        foreach (ObjectPool pool in poolDictionary.Values)
        {
            pool.AllBack();
        }
    }
}
