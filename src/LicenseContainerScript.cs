/*
 * Builds a list of track credits. For each serialized entry, it creates a clone of
 * componentPrototype under this object and fills the clone's TrackHolderData with the artist,
 * track name, license text and link.
 */
using System.Collections.Generic;
using UnityEngine;

public class LicenseContainerScript : MonoBehaviour
{

    //Variables
    [System.Serializable]
    public class TrackLicenseData
    {
        public string artistName;
        public string musicName;
        public string licenseText;
        public string licenseLink;
    }

    public List<TrackLicenseData> licenseData;
    public GameObject componentPrototype;

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < licenseData.Count; i++)
        {
            GameObject tmp = Instantiate(componentPrototype);
            // Passing false keeps the prototype's local layout instead of its world position,
            // which suits UI children.
            tmp.transform.SetParent(this.gameObject.transform, false);

            TrackHolderData trackHolderData = tmp.GetComponent<TrackHolderData>();

            // A clone without TrackHolderData still stays in the list but is left unfilled.
            if (trackHolderData)
            {
                trackHolderData.artistText.text = licenseData[i].artistName;
                trackHolderData.musicText.text = licenseData[i].musicName;
                trackHolderData.licenseText.text = licenseData[i].licenseText;
                trackHolderData.SetLink(licenseData[i].licenseLink);
            }


        }
    }

    // Update is called once per frame
    void Update()
    {

    }

}
