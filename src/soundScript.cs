using UnityEngine;
using UnityEngine.Audio;

public class soundScript : MonoBehaviour
{
    #region Singleton
    private static soundScript instance = null;

    public static soundScript Instance
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType<soundScript>();

            return instance;
        }
    }
    #endregion

    public AudioMixer masterMixer;
}
