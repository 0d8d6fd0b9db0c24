/*
 * Turns the current level into speed and spawn settings. LoadLevelData reads
 * GameManager.LevelCount and writes the default speed that GameManager.ToDefaultSpeed ramps
 * toward, the spawner's time gap, its star chance and the points needed for a power-up. Levels 10
 * to 29 take their speed from a sum of Gaussian terms, and every band lowers speed and lengthens
 * the gap in BALL_MODE 4. gameManager is found in Start, so LoadLevelData needs Start to have run
 * first.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    #region Singleton
    private static LevelManager instance = null;

    /// <summary>
    /// Finds the scene's LevelManager on first use.
    /// </summary>
    public static LevelManager Instance
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType<LevelManager>();

            return instance;
        }
    }
    #endregion

    public SpawnBlock spawner;

    public float gameStartingSpeed;
    public float gameDefaultSpeed;
    public GameManager gameManager;
    public int requiredPointsForPowerUp = 1;

    #region Unity API
    void Start()
    {
        this.gameManager = FindObjectOfType<GameManager>();
    }
    #endregion

    /// <summary>
    /// Sets the default game speed for monoball.
    /// </summary>
    /// <param name="speed"></param>
    public void SetDefaultGameSpeed(float speed)
    {
        this.gameDefaultSpeed = speed;
    }

    /// <summary>
    /// Gets the default game speed.
    /// </summary>
    /// <returns></returns>
    public float GetDefaultGameSpeed()
    {
        return this.gameDefaultSpeed;
    }

    /// <summary>
    /// Sets the TimeGap of the spawner.
    /// </summary>
    /// <param name="timeGap"></param>
    public void SetTimeGap(float timeGap)
    {
        this.spawner.TimeGap = timeGap;
    }

    /// <summary>
    /// Gets the TimeGap of the spawner.
    /// </summary>
    /// <returns></returns>
    public float GetTimeGap()
    {
        return this.spawner.TimeGap;
    }

    /// <summary>
    /// Only the last yScale assignment counts, so this returns 0.18 · exp(-x² / 200) with x = level
    /// + offset. Level 1 with offset -14 gives x = -13 and about 0.077.
    /// </summary>
    public float GaussFunction(int level, int offset)
    {
        level = level + offset;

        float yScale = 0.05f;
        yScale = 0.14f;
        yScale = 0.18f;
        float xDisplace = 0; //ofset
        float width = 10; //speed of growing

        float powerPart = Mathf.Pow(level - xDisplace, 2); //x^2 
        float denominator = (Mathf.Pow(width, 2)) * 2.0f;
        float negative = -powerPart / denominator;
        float exponent = Mathf.Exp(negative);
        float result = yScale * exponent;
        return result;
    }

    public float LevelToGaussSpeed(int maxLevel, int level)
    {
        if (level > maxLevel)
        {
            level = maxLevel;
        }

        float result = 0;
        for (int i = 0; i < level; i++)
        {
            // The offset is -maxLevel / 2 in integer math, which is -14 for 29, so the terms grow
            // toward the curve's peak as levels climb.
            float response = GaussFunction(i + 1, -maxLevel / 2);
            result += response;
        }
        // Level is capped at maxLevel first. Level 10 with maxLevel 29 sums the terms for x = -13
        // to -4, about 1.24, and so returns about 3.44.
        return result + 2.2f;
    }
    /// <summary>
    /// Loads the level.Changes speed, requiredPointsForPowerUp. 
    /// </summary>
    public void LoadLevelData()
    {
        int levelCount = gameManager.LevelCount;
        // Default rule, which the first two bands replace with 12 and 14.
        requiredPointsForPowerUp = 5 + levelCount;
        float speed;
        float timeSpan;
        // The bands are below 2, exactly 2, 3 to 4, 5 to 9, 10 to 29, 30 to 74, and 75 up. Level 4
        // gives speed 2.0 + 4/140 ≈ 2.03 and gap 1.1 - 0.2 = 0.9, which become 1.42 and 0.99 in
        // BALL_MODE 4.
        if (levelCount < 2)
        {
            speed = 1.7f;
            timeSpan = 1.2f;
            if (GameManager.BALL_MODE == 4)
            {
                speed *= 0.7f;
                timeSpan *= 1.1f;
            }
            requiredPointsForPowerUp = 12;

            this.SetDefaultGameSpeed(speed);
            this.SetTimeGap(timeSpan);
            spawner.starPossibility = 0.3f;
        }
        else if(levelCount<3)
        {
            speed =1.7f;
            timeSpan = 1.1f;
            if (GameManager.BALL_MODE == 4)
            {
                speed *= 0.7f;
                timeSpan *= 1.1f;
            }
            requiredPointsForPowerUp = 14;

            this.SetDefaultGameSpeed(speed);
            this.SetTimeGap(timeSpan);
            spawner.starPossibility = 0.3f;
        }
        else if (levelCount < 5)
        {            
            speed = 2.0f + (levelCount / 140f);            
            timeSpan = 1.1f - (levelCount / 20f);
            if (GameManager.BALL_MODE == 4)
            {
                speed *= 0.7f;
                timeSpan *= 1.1f;
            }
            this.SetDefaultGameSpeed(speed);
            this.SetTimeGap(timeSpan);
            spawner.starPossibility = 0.4f;
        }
        else if (levelCount < 10)
        {            
            speed = 3.0f + (levelCount / 140f);            
            timeSpan = 1.1f - (levelCount / 20f);
            if (GameManager.BALL_MODE == 4)
            {
                speed *= 0.7f;
                timeSpan *= 1.1f;
            }
            this.SetDefaultGameSpeed(speed);
            this.SetTimeGap(timeSpan);
            spawner.starPossibility = 0.4f;
        }
        else if (levelCount < 30)
        {
            int maxLevel = 29;

            speed = LevelToGaussSpeed(maxLevel, levelCount);

            // The gap shrinks linearly, from about 1.17 at level 10 to about 0.53 at level 29.
            timeSpan = 1.5f - (levelCount / 30f);
            if (GameManager.BALL_MODE == 4)
            {
                speed *= 0.7f;
                timeSpan *= 1.1f;
            }

            this.SetDefaultGameSpeed(speed);
            this.SetTimeGap(timeSpan);
            spawner.starPossibility = 0.5f;
        }
        else if (levelCount < 75)
        {
            speed = 6.5f;
            timeSpan = 0.55f;

            speed = 7.5f;
            timeSpan = 0.48f;

            // Only this last pair of assignments counts. It runs linearly from speed 6.5 and gap
            // 0.55 at level 30 to 7.5 and 0.48 at level 75, matching the constants of the last
            // band; level 45 gives about 6.83 and 0.527.
            speed = ((levelCount / 45f) - 0.6666667f) + 6.5f;
            timeSpan = -((levelCount * 0.07f) / 45f) + 0.046666663f + 0.55f;

            if (GameManager.BALL_MODE == 4)
            {
                speed *= 0.7f;
                timeSpan *= 1.1f;
            }

            this.SetDefaultGameSpeed(speed);
            this.SetTimeGap(timeSpan);
            spawner.starPossibility = 0.65f;
        }
        else
        {
            speed = 7.5f;
            timeSpan = 0.48f;
            if (GameManager.BALL_MODE == 4)
            {
                speed *= 0.7f;
                timeSpan *= 1.1f;
            }

            this.SetDefaultGameSpeed(speed);
            this.SetTimeGap(timeSpan);
            spawner.starPossibility = 0.65f;
        }
    }
}
