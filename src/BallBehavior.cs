using UnityEngine;

public class BallBehavior : MonoBehaviour
{
    public GameObject mesh;
    public PowerUp currentPowerUp;
    private ParticleSystem dustParticle;
    private ParticleSystem musicalNotesParticle;

    #region Unity API
    void Awake()
    {
        currentPowerUp = new PowerUp(this);
    }

    private void OnTriggerEnter(Collider other)
    {
        GameManager gameManager = GameManager.Instance;
        if (other.gameObject.CompareTag("block"))
        {
            gameManager.GameEndedSignal();
        }
        else if (other.gameObject.CompareTag("blank"))
        {
            gameManager.Score++;
            gameManager.barCount++;
            // The level's points are scored: on to the next level, with its power-up.
            if (gameManager.barCount >= LevelManager.Instance.requiredPointsForPowerUp)
            {
                gameManager.barCount = 0;
                gameManager.LevelCount++;
                LevelManager.Instance.LoadLevelData();
                gameManager.PowerUpTest();
            }
        }
        else if (other.gameObject.CompareTag("star"))
        {
            gameManager.StorePoints++;
            PoolManager.Instance.GetPoolWithTag("star").PutBack(other.gameObject);
        }
    }
    #endregion

    #region Effects
    // The effects are children of the ball, so they go where it goes.
    public void SetShadowSprite(SpriteRenderer shadow)
    {
        shadow.transform.SetParent(transform, false);
    }

    public void SetDustParticle(ParticleSystem dust)
    {
        dustParticle = dust;
        dust.transform.SetParent(transform, false);
    }

    public void SetMusicalNotesParticle(ParticleSystem notes)
    {
        musicalNotesParticle = notes;
        notes.transform.SetParent(transform, false);
    }

    /// <summary>
    /// The ball's particles take the skin's material too.
    /// </summary>
    public void SetBallMaterial(Material material)
    {
        foreach (ParticleSystem effect in new[] { dustParticle, musicalNotesParticle })
        {
            if (effect)
                effect.GetComponent<ParticleSystemRenderer>().material = material;
        }
    }

    public void ActivateMusicalNotes()
    {
        musicalNotesParticle.gameObject.SetActive(true);
        musicalNotesParticle.Play();
    }

    public void DeactivateMusicalNotes()
    {
        musicalNotesParticle.Stop();
        musicalNotesParticle.gameObject.SetActive(false);
    }
    #endregion

    public void RiseUpStart()
    {
        currentPowerUp.RiseUp();
    }
}
