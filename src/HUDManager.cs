using UnityEngine;
using UnityEngine.UI;

public class HUDManager : MonoBehaviour
{
    #region Singleton
    private static HUDManager instance = null;

    public static HUDManager Instance
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType<HUDManager>();

            return instance;
        }
    }
    #endregion

    public Text starScore;
}
