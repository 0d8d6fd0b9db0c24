using UnityEngine;
using UnityEngine.UI;

public class UIHandler : MonoBehaviour
{
    #region Singleton
    private static UIHandler instance = null;

    public static UIHandler Instance
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType<UIHandler>();

            return instance;
        }
    }
    #endregion

    public Text scoreText;
    public Text bestScoreText;
    public Text levelText;
    public Button startButton;
    public Button hardStartButton;
    public Image imagetoHardButton;
    public GameObject infoPanel;

    #region Unity API
    void Awake()
    {
        // GameManager.uIHandler is not serialized, so the handler hands itself over here, before
        // any Start writes a score.
        GameManager.Instance.uIHandler = this;
    }

    void Start()
    {
        startButton.onClick.AddListener(() => StartGame(3));
        hardStartButton.onClick.AddListener(() => StartGame(4));
        SetBestScoreText(GameManager.Instance.BestScore);
        NextLevel(GameManager.Instance.LevelCount);
    }
    #endregion

    /// <summary>
    /// Starts a run with up to ballMode balls at the saved level.
    /// </summary>
    /// <param name="ballMode"></param>
    public void StartGame(int ballMode)
    {
        GameManager.BALL_MODE = ballMode;
        LevelManager.Instance.LoadLevelData();
        GameManager.Instance.Score = 0;
        GameManager.Instance.GameStarted();
        GameManager.Instance.isGamePlaying = true;
    }

    public void SetScoreText(int score)
    {
        scoreText.text = score.ToString();
    }

    public void SetBestScoreText(int bestScore)
    {
        bestScoreText.text = "BEST " + bestScore;
    }

    public void NextLevel(int level)
    {
        levelText.text = "LEVEL " + level;
    }
}
