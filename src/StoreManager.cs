using UnityEngine;
using UnityEngine.UI;

public class StoreManager : MonoBehaviour
{
    public Text pointsText;

    void Start()
    {
        UpdateData();
    }

    /// <summary>
    /// Shows the current stars in the store and on the HUD.
    /// </summary>
    public void UpdateData()
    {
        string stars = GameManager.Instance.StorePoints.ToString();
        pointsText.text = stars;
        HUDManager.Instance.starScore.text = stars;
    }
}
