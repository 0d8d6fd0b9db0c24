using System.Collections.Generic;
using UnityEngine;

public class SpawnBlock : MonoBehaviour
{
    /// <summary>
    /// Units per second the pieces move toward the balls at a speed multiplier of 1.
    /// </summary>
    public float speed = 5f;
    /// <summary>
    /// The z a row is laid at, ahead of the balls at z 0.
    /// </summary>
    public float spawnDistance = 30f;
    public float starPossibility;

    public float TimeGap { get; set; } = 1.2f;

    private static readonly string[] pieceTags = { "block", "blank", "star" };
    private float blankSpawnY = 0.5f;
    private int mode = 0;
    private bool spawning = false;
    private float timer;
    private List<GameObject> laidPieces = new List<GameObject>();

    #region Unity API
    void Update()
    {
        // Laid pieces follow the global speed; those behind the balls go back to their pools.
        laidPieces.RemoveAll(piece => !piece.activeSelf);
        foreach (GameObject piece in laidPieces)
        {
            Rigidbody body = piece.GetComponent<Rigidbody>();
            Vector3 velocity = body.velocity;
            velocity.z = -speed * GameManager.Instance.settings.globalSpeedMultiplier;
            body.velocity = velocity;
        }
        foreach (string tag in pieceTags)
        {
            PoolManager.Instance.GetPoolWithTag(tag).CheckActiveBlocks();
        }

        if (!spawning)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer >= TimeGap)
        {
            timer -= TimeGap;
            SpawnRow();
        }
    }
    #endregion

    public void StartSpawning()
    {
        spawning = true;
        timer = 0;
    }

    public void StopSpawning()
    {
        spawning = false;
    }

    public void SetBlankSpawnY(float y)
    {
        blankSpawnY = y;
    }

    /// <summary>
    /// Mode 1 (power-up) lays blanks only.
    /// </summary>
    public void ChangeMode(int mode)
    {
        this.mode = mode;
    }

    public void ResetMode()
    {
        mode = 0;
    }

    /// <summary>
    /// Lays a row in slots half a unit apart from -2 to 2: blanks where a random count of balls
    /// stand, so that count passes, and blocks in the other slots. With chance starPossibility a
    /// star sits over one of the blanks.
    /// </summary>
    private void SpawnRow()
    {
        int passing = Random.Range(1, GameManager.BALL_MODE + 1);
        for (int slot = -4; slot <= 4; slot++)
        {
            float x = slot * 0.5f;
            bool blank = false;
            for (int i = 1; i <= passing; i++)
            {
                blank |= GameManager.CalculatePos(passing, i).x == x;
            }
            if (blank)
            {
                Lay("blank", new Vector3(x, blankSpawnY, spawnDistance));
            }
            else if (mode != 1)
            {
                Lay("block", new Vector3(x, 0.5f, spawnDistance));
            }
        }
        if (mode != 1 && Random.value < starPossibility)
        {
            Vector3 position = GameManager.CalculatePos(passing, Random.Range(1, passing + 1));
            position.z = spawnDistance;
            Lay("star", position);
        }
    }

    private void Lay(string tag, Vector3 position)
    {
        GameObject piece = PoolManager.Instance.GetPoolWithTag(tag).GetObject(position);
        // A pool with every piece in use lays nothing.
        if (piece == null)
        {
            return;
        }
        piece.GetComponent<Rigidbody>().velocity = Vector3.zero;
        laidPieces.Add(piece);
    }
}
