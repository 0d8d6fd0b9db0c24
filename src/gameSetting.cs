/*
 * Drives the settings toggles for sound, music and an info panel. Start sets the sound and music
 * toggles from the volumes saved in playerData, where 0 means on. The change handlers then swap
 * the toggle sprite, store 0 or -80 in playerData, push the same value to the mixer parameter and
 * save. Handlers that run before Start finishes skip saving, because isInitialized is still false.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameSetting : MonoBehaviour
{
    //Sprites
    public Sprite soundOnSprite;
    public Sprite soundOffSprite;
    //Sprites
    public Sprite musicOnSprite;
    public Sprite musicOffSprite;
    //Sprites
    public Sprite infoOnSprite;
    //Toggles
    public Toggle soundToggle;
    public Toggle musicToggle;
    public Toggle infoToggle;
    //Checkers
    private bool isInitialized = false;
    //Canvas Group
    private CanvasGroup myCanvasGroup;
    public Transform container;
    float value ;

    // Start is called before the first frame update
    void Start()
    {
        value = 0;
        myCanvasGroup = GetComponent<CanvasGroup>();

        // A saved 0 turns a toggle on, and any other value, such as -80, turns it off.
        soundToggle.isOn = ConvertFloatToBool(GameManager.Instance.playerData.soundFXVolume);
        musicToggle.isOn = ConvertFloatToBool(GameManager.Instance.playerData.musicFXVolume);

        // Set only after the toggles are restored, so any handler run by restoring them does not
        // save.
        isInitialized = true;
        GetComponent<Toggle>().isOn = false;
    }

    public void ChangeSoundVolume(bool state)
    {
        // On stores 0 and off stores -80, the values ConvertFloatToBool maps back on the next
        // start.
        if (state)
        {
            soundToggle.targetGraphic.GetComponent<Image>().overrideSprite = soundOnSprite;
            float _value = 0;
            GameManager.Instance.playerData.soundFXVolume = _value;
            soundScript.Instance.masterMixer.SetFloat("sfxVol", _value);
        }
        else
        {
            soundToggle.targetGraphic.GetComponent<Image>().overrideSprite = soundOffSprite;
            float _value = -80f;
            GameManager.Instance.playerData.soundFXVolume = _value;
            soundScript.Instance.masterMixer.SetFloat("sfxVol", _value);
        }
        if (isInitialized)
        {
            GameManager.Instance.Save();
        }
    }

    /// <summary>
    /// Same scheme as ChangeSoundVolume, applied to musicFXVolume and the music mixer parameter.
    /// </summary>
    public void ChangeMusicVolume(bool state)
    {
        if (state)
        {
            musicToggle.targetGraphic.GetComponent<Image>().overrideSprite = musicOnSprite;
            float _value = 0;
            GameManager.Instance.playerData.musicFXVolume = _value;
            soundScript.Instance.masterMixer.SetFloat("musicVol", _value);
        }
        else
        {
            musicToggle.targetGraphic.GetComponent<Image>().overrideSprite = musicOffSprite;
            float _value = -80f;
            GameManager.Instance.playerData.musicFXVolume = _value;
            soundScript.Instance.masterMixer.SetFloat("musicVol", _value);
        }
        if (isInitialized)
        {
            GameManager.Instance.Save();
        }
    }
    public void Changeinfo(bool state)
    {
        // Shows or hides the info panel and enables or disables its Canvas to match.
        if (state)
        {
            infoToggle.targetGraphic.GetComponent<Image>().overrideSprite = infoOnSprite;
            UIHandler.Instance.infoPanel.SetActive(true);
            UIHandler.Instance.infoPanel.GetComponent<Canvas>().enabled = true;
        }
        else
        {
            infoToggle.targetGraphic.GetComponent<Image>().overrideSprite = infoOnSprite;
            UIHandler.Instance.infoPanel.SetActive(false);
            UIHandler.Instance.infoPanel.GetComponent<Canvas>().enabled = false;

        }
    }



    /// <summary>
    /// The comparison is exact, so only a stored 0 reads as on.
    /// </summary>
    private bool ConvertFloatToBool(float value)
    {
        //true means 0 volume
        return value == 0;
    }
}
