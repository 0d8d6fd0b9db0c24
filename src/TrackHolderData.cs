using UnityEngine;
using UnityEngine.UI;

public class TrackHolderData : MonoBehaviour
{
    public Text artistText;
    public Text musicText;
    public Text licenseText;
    private string link;

    void Start()
    {
        // The row's button opens the link that LicenseContainerScript handed over.
        GetComponentInChildren<Button>().onClick.AddListener(() => Application.OpenURL(link));
    }

    public void SetLink(string link)
    {
        this.link = link;
    }
}
