using UnityEngine;
using UnityEngine.Video;

public class MovieScript :MonoBehaviour
{
    /// <summary>
    /// Play and stop go straight to this VideoPlayer, so it must be assigned in the inspector.
    /// </summary>
    public VideoPlayer movieTexture;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PlayVideo()
    {
        movieTexture.Play();
    }

    public void stopVideo()
    {
        movieTexture.Stop();
    }

}
