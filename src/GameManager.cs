/*
 * Runs the game session as a singleton that survives scene loads. Awake sets up analytics and the
 * Facebook SDK, builds a fixed set of ball objects and loads saved player data. Start lays out the
 * balls and uses the best score to decide whether the hard start button is enabled. GameStarted
 * resets the camera, clears power-ups, starts the spawner and ramps the shared speed multiplier
 * toward LevelManager's default speed. While isGamePlaying is set, Update handles clicks that
 * cycle the number of active balls. Other code ends a run through GameEndedSignal, and the next
 * Update calls GameEnded, which stops spawning, updates the best score and saves the PlayerData
 * object that Save and Load write and read as a binary file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using GameAnalyticsSDK;
using Facebook.Unity;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// The setter clamps into two modes: any value below 4 becomes 3 and any value of 4 or more
    /// becomes 4, so setting 2 stores 3 and setting 9 stores 4. MouseController uses it as the
    /// highest active ball count.
    /// </summary>
    public static int BALL_MODE { 
        get {
            return _BALL_MODE;
        }
        set {
            _BALL_MODE = value;
            if (_BALL_MODE < 4)
            {
                _BALL_MODE = 3;
            }
            else if (_BALL_MODE >= 4)
            {
                _BALL_MODE = 4;
            }

        }
    }
    private static int _BALL_MODE = 4;
    /// <summary>
    /// Fixed size of every per-ball array built in Init. activeBallAmount and BALL_MODE must stay
    /// at or below it, or ArrangeBalls indexes past the arrays.
    /// </summary>
    private static int MAX_BALLS = 4;
    public SpriteRenderer ballShadowSprite;
    public ParticleSystem dustParticle;
    public ParticleSystem musicalNotesParticles;
    public GlobalSettings settings;
    public bool powerUpActive = false;
    public Camera postProcessingCamera;
    public PlayerData playerData;
    [NonSerialized] public UIHandler uIHandler;
    public PlayerManager playerManager;
    public int activeBallAmount = 1;
    public SpawnBlock spawner;
    public PoolManager poolManager;
    public StoreManager storeManager;
    /// <summary>
    /// Gates Update's per-frame work and CanUseMouse, and decides whether the StorePoints setter
    /// saves at once.
    /// </summary>
    public bool isGamePlaying = false;
    public GameObject terrain;

    private BallBehavior[] ballBehaviors;
    private GameObject[] balls;
    private ParticleSystem[] particles;
    private Animator[] animators;
    private MeshRenderer[] meshRenderers;
    HUDManager hudManager;
    /// <summary>
    /// Set once BestScore reaches 50, either at Start or in GameEnded. GameEnded checks the
    /// threshold only while this is still false, and UnlockWithScore branches on it.
    /// </summary>
    public bool dortTopAcildiMi = false;

    public GameObject ballPrototype;
    public bool HardLevelLocked
    {
        get { return _hardLevelLocked; }
        set { _hardLevelLocked = value; }
    }

    public bool _hardLevelLocked = true;
    public bool secondChanceIsUsed = true;
    public int barCount = 0;
    /// <summary>
    /// Save and Load both join this to Application.persistentDataPath, so they use the same file.
    /// </summary>
    private string PlayerDataFileName = "aadosasaa";
    /// <summary>
    /// Raised by GameEndedSignal and consumed by the next Update, which calls GameEnded only if a
    /// run is in progress.
    /// </summary>
    private bool gameEndedSignal;
    public bool showUnlockedPopup = false;


    /// <summary>
    /// Each of these setters writes through to playerData and then refreshes the matching UI. Score
    /// and LevelCount never save, while StorePoints saves at once whenever no run is in progress.
    /// </summary>
    public int Score
    {
        get { return playerData.score; }
        set { playerData.score = value; uIHandler.SetScoreText(playerData.score); }
    }
    public int BestScore
    {
        get { return playerData.bestScore; }
        set { playerData.bestScore = value; uIHandler.SetBestScoreText(playerData.bestScore); }
    }
    public int StorePoints
    {
        get { return playerData.storePoints; }
        set { playerData.storePoints = value; storeManager.UpdateData(); if (!isGamePlaying) Save(); }
    }
    public int LevelCount
    {
        get { return playerData.levelCount; }
        set { playerData.levelCount = value; uIHandler.NextLevel(playerData.levelCount); }
    }

    public CameraShake cameraShake;
    public float amount = 0.1f;
    public float length = 0.5f;
    
    #region Singleton
    private static GameManager instance;

    public static GameManager Instance
    {
        // Falls back to a scene search when read before Awake has assigned instance, for example
        // from another object's Awake.
        get
        {
            if (instance == null)
                instance = FindObjectOfType<GameManager>();

            return instance;
        }
    }

    /// <summary>
    /// A second GameManager destroys itself and stops there.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }
        else if (instance != this)
        {             
            Destroy(this.gameObject);
            return;
        }

        // Everything below runs only for the instance that passed the duplicate check.
        GameAnalytics.Initialize();
        terrain.SetActive(true);

        try
        {
            // The lowercased OS string is searched for an API number. A string containing "api-23"
            // captures 23, which is below 24 and hides the terrain, while 24 or higher leaves it
            // active. Any exception is swallowed and leaves the terrain active.
            string os = SystemInfo.operatingSystem.ToLower();
            if (os.Contains("android"))
            {
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@".*api\-*(\d+).*");
                System.Text.RegularExpressions.Match match = regex.Match(os);
                if (match.Success && match.Groups.Count > 1)
                {
                    string apiVersion = match.Groups[1].Value;
                    int api = -1;
                    // If parsing fails, TryParse leaves api at 0, which also counts as below 24.
                    Int32.TryParse(apiVersion, out api);
                    if (api < 24)
                    {
                        if (terrain)
                            terrain.SetActive(false);
                    }
                }
            }
        }catch
        {

        }

        // Order matters here: playerData must exist before Load copies into it, and Init builds
        // the ball arrays that ArrangeBalls uses in Start.
        playerData = new PlayerData();
        Init();
        Load();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 60;

        // Objects on layers 9 and 10 do not collide with each other.
        Physics.IgnoreLayerCollision(9, 10);


        // When the SDK is already initialized, activation is signalled directly instead of through
        // InitCallback.
        if (!FB.IsInitialized) {
            // Initialize the Facebook SDK
            FB.Init(InitCallback, OnHideUnity);
            Debug.Log("FacebookSDK_1");
        } else {
            // Already initialized, signal an app activation App Event
            Debug.Log("FacebookSDK_2");
            FB.ActivateApp();
            Debug.Log("FacebookSDK_3");
        }
    }
    

    #endregion
    #region Unity API
    void InitCallback() {
        // Activation is signalled and the app event logged only on a successful init; a failure is
        // only logged.
        if (FB.IsInitialized) {
            // Signal an app activation App Event
            FB.ActivateApp();
            FB.LogAppEvent(
              "Facebook is Initialized"
            );
            Debug.Log("FacebookSDK_INIT:SUCCESS");
        } else {
            Debug.Log("FacebookSDK_INIT:FAILED");
        }
    }

    private void OnHideUnity(bool isGameShown) {

    }

    private void Start()
    {
        HUDManager.Instance.starScore.text = HUDManager.Instance.starScore.text;
        ArrangeBalls();
        // At Start the unlock depends only on the loaded best score.
        if (BestScore >= 50)
        {
            EventLogger.HardmodeUnlocked();
            dortTopAcildiMi = true;
            uIHandler.hardStartButton.enabled = true;
            uIHandler.imagetoHardButton.gameObject.SetActive(false);

        }
        else
        {
            uIHandler.hardStartButton.enabled = false;
            dortTopAcildiMi = false;
        }
    }

    public GameObject cameraContainer;
    /// <summary>
    /// Update sets this to up or down as the camera container's height leaves the band from 2.48 to
    /// 2.52.
    /// </summary>
    private Vector3 cameraContainerDisplaceVector = Vector3.up;
    private Vector3 cameraContainerHorizontalDisplaceVector = Vector3.right;

    /// <summary>
    /// Initialize the game objects, isplay and set their components for later use.
    /// </summary>
    private void Init()
    {
        // Every ball slot is created here up front, and ArrangeBalls later shows or hides them, so
        // changing the ball count creates no objects here.
        balls = new GameObject[MAX_BALLS];
        ballBehaviors = new BallBehavior[MAX_BALLS];
        animators = new Animator[MAX_BALLS];
        meshRenderers = new MeshRenderer[MAX_BALLS];
        if (ballPrototype != null)
        {
            for (int i = 0; i < MAX_BALLS; i++)
            {
                balls[i] = Instantiate(ballPrototype);
                ballBehaviors[i] = balls[i].GetComponent<BallBehavior>();
                animators[i] = balls[i].GetComponentInChildren<Animator>();
                meshRenderers[i] = ballBehaviors[i].mesh.GetComponent<MeshRenderer>();

                // Each ball gets its own copy of the shadow and of both particle systems. The
                // particle copies start inactive.
                if (ballShadowSprite)
                {
                    ballBehaviors[i].SetShadowSprite(Instantiate(ballShadowSprite));
                }
                if (dustParticle)
                {
                    ParticleSystem newDust = Instantiate(dustParticle);
                    newDust.gameObject.SetActive(false);
                    ballBehaviors[i].SetDustParticle(newDust);
                }

                if (musicalNotesParticles)
                {
                    ParticleSystem newMusicalNotes = Instantiate(musicalNotesParticles);
                    newMusicalNotes.gameObject.SetActive(false);
                    ballBehaviors[i].SetMusicalNotesParticle(newMusicalNotes);
                }


            }
        }
    }
    #endregion
    #region UpdateHighScore
    public void UpdateScoreCount(int amount)
    {
        // Adds to the stored best score directly rather than through the BestScore setter, so the
        // best-score text is not refreshed and nothing is saved.
        playerData.bestScore += amount;
    }
    #endregion
    #region GameControl
    /// <summary>
    /// Start the Spawning in spawner
    /// </summary>
    public void StartSpawning()
    {
        this.spawner.StartSpawning();
    }
    /// <summary>
    /// Stops the Spawning in spawner.
    /// </summary>
    public void StopSpawning()
    {
        this.spawner.StopSpawning();
    }
    /// <summary>
    /// Checks if the mouse click should be processed.
    /// </summary>
    /// <returns></returns>
    public bool CanUseMouse()
    {
        // Clicks are ignored outside a run and while a power-up is active.
        return isGamePlaying && !powerUpActive;
    }
    /// <summary>
    /// Resume the game.
    /// </summary>
    public void GameRestarted()
    {
        // Pooled objects are returned before spawning restarts.
        this.poolManager.AllBack();
        this.StartSpawning();
    }
    /// <summary>
    /// This function is called to start the game. Don't call this for implementing features.
    /// </summary>
    public void GameStarted()
    {
        EventLogger.GameStarted();
        Vector3 newCameraPosition = cameraContainer.transform.position;
        // 2.5 is the middle of the band from 2.48 to 2.52 that Update watches.
        newCameraPosition.y = 2.5f;
        cameraContainer.transform.position = newCameraPosition;
        // Power-ups left on any ball from the last run are cleaned up before spawning starts.
        CleanUp();
        this.StartSpawning();
        // The shared speed starts at LevelManager's starting speed, and ToDefaultSpeed ramps it to
        // the default speed over about three seconds.
        this.settings.globalSpeedMultiplier = LevelManager.Instance.gameStartingSpeed;
        StartCoroutine(ToDefaultSpeed());
    }

    /// <summary>
    /// Stops the game.
    /// </summary>
    public void GameEnded()
    {
        // Logged before any state changes, so the event carries the final level and score.
        EventLogger.GameEnded(LevelCount, Score);
        this.isGamePlaying = false;
        // Clearing the signal keeps Update from calling GameEnded again on the next frame.
        this.gameEndedSignal = false;

        this.StopSpawning();
        this.poolManager.AllBack();

        // Going through the BestScore setter also refreshes the best-score text.
        if (Score > BestScore)
        {
            BestScore = Score;
        }
        // UnlockWithScore is called while dortTopAcildiMi is still false, so it takes its
        // unlocking branch before the flag is set.
        if (!dortTopAcildiMi)
        {            
            if (BestScore >= 50)
            {
                EventLogger.HardmodeUnlocked();
                uIHandler.imagetoHardButton.gameObject.SetActive(false);
                uIHandler.hardStartButton.enabled = true;
                UnlockWithScore();
                dortTopAcildiMi = true;
            }
        }
        else if(dortTopAcildiMi==true)
        {
            
        }
        // Saving comes last so the new best score is included.
        Save();
    }
    /// <summary>
    /// Defers the end of the run to the next Update, which first checks that a run is in progress.
    /// </summary>
    public void GameEndedSignal()
    {
        this.gameEndedSignal = true;
    }
    #endregion

    /// <summary>
    /// Test the PowerUp.
    /// </summary>
    public void PowerUpTest()
    {
        UnityEngine.Debug.Log("power up test is invoked");
        // All MAX_BALLS balls start rising, but only the active balls get musical notes.
        for (int i = 0; i < MAX_BALLS; i++)
        {
            ballBehaviors[i].RiseUpStart();
            if (balls[i].active)
                ballBehaviors[i].ActivateMusicalNotes();
        }
    }

    /// <summary>
    /// Rearranges the balls based on their position.
    /// </summary>
    public void ArrangeBalls()
    {
        // Every ball is hidden first and then the first activeBallAmount are shown, so slots above
        // the count stay hidden.
        DeactivateBalls();
        for (int i = 0; i < activeBallAmount; i++)
        {
            balls[i].SetActive(true);
            // Slot numbers are 1-based for the position tables; with three balls the balls land at
            // x = -1, 0 and 1.
            balls[i].transform.position = GameManager.CalculatePos(activeBallAmount, i + 1);
            if (i > 0)
            {
                // Extra balls copy the first ball's rotation, so all active balls share one
                // orientation.
                balls[i].transform.rotation = balls[0].transform.rotation;
            }
            ballBehaviors[i].mesh.transform.position = GameManager.CalculateMeshPos(activeBallAmount, i + 1);
            // Trigger choice traced for three balls: slot 0 gets SlideLeft, slot 1 (count - 2)
            // gets DivideAndSlideLeft and slot 2 (count - 1) gets SlideRight. A single ball gets
            // ToOrigin.
            if (activeBallAmount == 1)
            {
                animators[i].SetTrigger("ToOrigin");
            }
            else
            if (i == activeBallAmount - 2)
            {

                animators[i].SetTrigger("DivideAndSlideLeft");
            }
            else if (i == activeBallAmount - 1)
            {
                animators[i].SetTrigger("SlideRight");
            }
            else
            {
                animators[i].SetTrigger("SlideLeft");
            }
        }
    }

    /// <summary>
    /// Cleans up the resources used. Destroys temporary objects.
    /// </summary>
    void CleanUp()
    {
        // Runs over every ball, active or not, and expects each one to have a currentPowerUp.
        foreach (BallBehavior _ball in ballBehaviors)
        {
            _ball.currentPowerUp.CleanUp();
        }
    }

    /// <summary>
    /// Deactivate balls.
    /// </summary>
    private void DeactivateBalls()
    {
        for (int i = 0; i < MAX_BALLS; i++)
        {
            balls[i].SetActive(false);
        }
    }
    public void MouseController()
    {
        if (Input.GetMouseButtonDown(0) && CanUseMouse())
        {
            Vector3 pos = Input.mousePosition;
            // The z value is the distance from the camera used to turn the click into a world
            // point.
            pos.z = 10;
            pos = Camera.main.ScreenToWorldPoint(pos);

            // Clicks left of x = -4.5 in world space do not change the ball count.
            if (pos.x < -4.5f)
            {
                return;
            }

            // Ball count increment
            activeBallAmount++;

            // The count cycles from 1 up to BALL_MODE and then wraps. With BALL_MODE 3, a click at
            // 3 balls gives 4, which exceeds 3 and resets to 1.
            if (activeBallAmount > GameManager.BALL_MODE)
            {
                activeBallAmount = 1;
            }
            ArrangeBalls();



        }
    }

    /// <summary>
    /// Handles the game update loop every frame.
    /// </summary>
    void Update()
    {

        // The end signal is handled before the playing check, so the frame that ends the run does
        // no gameplay work.
        if (gameEndedSignal && isGamePlaying)
        {
            this.GameEnded();
        }
        if (!isGamePlaying)
        {
            return;
        }

        if (cameraContainer.transform.position.y > 2.52f)
        {
            this.cameraContainerDisplaceVector = Vector3.down;
        }
        else if (cameraContainer.transform.position.y < 2.48f)
        {
            this.cameraContainerDisplaceVector = Vector3.up;
        }

        MouseController();


        // Grows only while a run is in progress, since the early return above skips it otherwise.
        this.gameplayTime += Time.deltaTime;
    }
    public void UnlockWithScore()
    {
        // While the flag is still false, the hard level is unlocked once and the popup is
        // requested. Once the flag is true, the level is locked again and no popup is shown.
        if (dortTopAcildiMi==false)
        {
            if (HardLevelLocked == true)
            {
                HardLevelLocked = false;
                showUnlockedPopup = true;
            }
        }else if (dortTopAcildiMi == true)
        {
            HardLevelLocked = true;
            showUnlockedPopup = false;
        }
        
    }

    /// <summary>
    /// Changes the monoball into default speed in time.
    /// </summary>
    /// <returns></returns>
    private IEnumerator ToDefaultSpeed()
    {
        // Default changed speed - Starting velocity
        float diff = LevelManager.Instance.gameDefaultSpeed - LevelManager.Instance.gameStartingSpeed;

        // Twelve steps of 0.25 s span three seconds; starting at 1.0 with a default of 2.2 gives
        // 0.1 per step. If both speeds are equal, the loop below does not run.
        float changePerSec = (diff) / 12f;

        // Each step moves toward the target without passing it, so the loop ends on the target even
        // when float steps do not sum cleanly or a ramp of an earlier run still runs.
        while (!Mathf.Approximately(settings.globalSpeedMultiplier, LevelManager.Instance.gameDefaultSpeed))
        {
            yield return new WaitForSeconds(0.25f);
            // Abs keeps the step positive, so MoveTowards still approaches the target when the
            // starting speed is above the default.
            settings.globalSpeedMultiplier = Mathf.MoveTowards(settings.globalSpeedMultiplier, LevelManager.Instance.gameDefaultSpeed, Mathf.Abs(changePerSec));
        }
        yield break;
    }

    /// <summary>
    /// Sets the current ball with the given id and material.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="material"></param>
    public void SetBallMaterial(ushort id, Material material, AudioClip audioclip)
    {
        // The ball id is recorded even when material is null, in which case no renderer changes.
        playerData.currentBallID = id;
        if (material)
        {
            // Hidden balls are updated too, so a ball shown later already uses the chosen
            // material.
            for (int i = 0; i < MAX_BALLS; i++)
            {
                meshRenderers[i].material = material;
                ballBehaviors[i].SetBallMaterial(material);
            }
        }
    }

    /// <summary>
    /// Signs that the PowerUp has started.
    /// </summary>
    public void PowerUpStarted()
    {
        // A second start while a power-up is active is ignored, so the spawner settings are
        // applied once.
        if (powerUpActive)
        {
            return;
        }

        powerUpActive = true;

        spawner.SetBlankSpawnY(25f);
        spawner.ChangeMode(1);
    }

    /// <summary>
    /// Signs that the powerUp has completed.
    /// </summary>
    public void PowerUpCompleted()
    {
        // Undoes the spawner changes made in PowerUpStarted, then clears the flag so clicks work
        // again.
        spawner.ResetMode();

        spawner.SetBlankSpawnY(0.5f);
        powerUpActive = false;
        for (int i = 0; i < balls.Length; i++)
        {
            ballBehaviors[i].DeactivateMusicalNotes();
        }
    }
    bool cameraFlickerStarted = false;
    int currentStep = 0;
    int roughnessStep = 0;
    private float gameplayTime;
    private float min;
    private float max;

    public void CameraFlicker()
    {
        cameraFlickerStarted = true;
    }
    #region Save/Load
    public void Save()
    {
        try
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // File.Create replaces any existing save. Exceptions are swallowed, so a failed save
            // is silent to the caller.
            FileStream file = File.Create(Application.persistentDataPath + "/" + PlayerDataFileName);

            // Only the listed fields are copied into the saved object; the current score is not
            // among them, so it is not persisted.
            PlayerData newData = new PlayerData();
            newData.bestScore = playerData.bestScore;
            newData.storePoints = playerData.storePoints;
            newData.currentBallID = playerData.currentBallID;
            newData.boughtCharacterIDs = playerData.boughtCharacterIDs;
            newData.howToPlayShowed = playerData.howToPlayShowed;
            newData.musicFXVolume = playerData.musicFXVolume;
            newData.soundFXVolume = playerData.soundFXVolume;
            newData.howToPlayShowed = playerData.howToPlayShowed;
            newData.idRemainingPair = playerData.idRemainingPair;
            newData.ballCount = playerData.ballCount;
            newData.levelCount = playerData.levelCount;

            formatter.Serialize(file, newData);
            file.Close();
        }
        catch
        {

        }
    }

    public void Load()
    {
        Debug.Log(Application.persistentDataPath);
        // Without a save file, playerData keeps the values of the new PlayerData made in Awake.
        if (File.Exists(Application.persistentDataPath + "/" + PlayerDataFileName))
        {
            FileStream file = File.Open(Application.persistentDataPath + "/" + PlayerDataFileName, FileMode.Open);
            PlayerData newData = null;
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                newData = (PlayerData)bf.Deserialize(file);
            }
            catch
            {
                // An unreadable file falls back to a fresh PlayerData, whose defaults then
                // overwrite the current values below.
                newData = new PlayerData();
            }

            file.Close();
            playerData.bestScore = newData.bestScore;
            playerData.storePoints = newData.storePoints;
            playerData.currentBallID = newData.currentBallID;
            playerData.boughtCharacterIDs = newData.boughtCharacterIDs;

            playerData.soundFXVolume = newData.soundFXVolume;
            playerData.musicFXVolume = newData.musicFXVolume;

            playerData.howToPlayShowed = newData.howToPlayShowed;
            playerData.idRemainingPair = newData.idRemainingPair;
            playerData.ballCount = newData.ballCount;
            playerData.levelCount = newData.levelCount;
        }
    }

    #endregion

    /// <summary>
    /// Balls sit one unit apart, centred on x = 0 at height 0.5; four balls give -1.5, -0.5, 0.5
    /// and 1.5. A count or ball number outside the tables keeps x = 0.
    /// </summary>
    public static Vector3 CalculatePos(int currentBallAmount, int ballNumber)
    {
        Vector3 newVector = Vector3.zero;
        newVector.y = 0.5f;
        newVector.z = 0;
        if (currentBallAmount == 1)
        {
            newVector.x = 0;
        }
        else
            if (currentBallAmount == 2)
        {
            if (ballNumber == 1)
            {
                newVector.x = -0.5f;
            }
            else if (ballNumber == 2)
            {
                newVector.x = 0.5f;
            }
        }
        else if (currentBallAmount == 3)
        {
            if (ballNumber == 1)
            {
                newVector.x = -1f;
            }
            else if (ballNumber == 2)
            {
                newVector.x = 0;
            }
            else if (ballNumber == 3)
            {
                newVector.x = 1f;
            }
        }
        else if (currentBallAmount == 4)
        {
            if (ballNumber == 1)
            {
                newVector.x = -1.5f;
            }
            else if (ballNumber == 2)
            {
                newVector.x = -0.5f;
            }
            else if (ballNumber == 3)
            {
                newVector.x = 0.5f;
            }
            else if (ballNumber == 4)
            {
                newVector.x = 1.5f;
            }
        }
        return newVector;
    }

    /// <summary>
    /// Gives the world x of each ball's mesh, which ArrangeBalls sets before firing its animation
    /// trigger. Three balls give -0.5, 0.5 and 0.5, and unlisted combinations keep x = 0.
    /// </summary>
    public static Vector3 CalculateMeshPos(int currentBallAmount, int ballNumber)
    {
        Vector3 newVector = Vector3.zero;
        newVector.y = 0.5f;
        newVector.z = 0;
        if (currentBallAmount == 1)
        {
            newVector.x = -1f;
        }
        else
            if (currentBallAmount == 2)
        {
            if (ballNumber == 1)
            {
                newVector.x = 0f;
            }
            else if (ballNumber == 2)
            {
                newVector.x = 0f;
            }
        }
        else if (currentBallAmount == 3)
        {
            if (ballNumber == 1)
            {
                newVector.x = -0.5f;
            }
            else if (ballNumber == 2)
            {
                newVector.x = 0.5f;
            }
            else if (ballNumber == 3)
            {
                newVector.x = 0.5f;
            }
        }
        else if (currentBallAmount == 4)
        {
            if (ballNumber == 1)
            {
                newVector.x = -1f;
            }
            else if (ballNumber == 2)
            {
                newVector.x = 0f;
            }
            else if (ballNumber == 3)
            {
                newVector.x = 1f;
            }
            else if (ballNumber == 4)
            {
                newVector.x = 1f;
            }
        }
        return newVector;
    }
}
