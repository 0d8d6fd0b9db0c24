using System.Collections;
using UnityEngine;

/// <summary>
/// A ball's rise power-up: the ball goes up to the blank rows laid at y 25 and comes down after
/// duration seconds. GameManager runs the timer, so a ball that is switched off rises too.
/// </summary>
public class PowerUp
{
    public float duration = 5f;
    private BallBehavior ball;
    private Coroutine timer;

    public PowerUp(BallBehavior ball)
    {
        this.ball = ball;
    }

    public void RiseUp()
    {
        GameManager.Instance.PowerUpStarted();
        ball.GetComponentInChildren<Animator>().SetTrigger("RiseUp");
        SetHeight(25f);
        GameManager.Instance.StopCoroutine(timer);
        timer = GameManager.Instance.StartCoroutine(ComeDownLater());
    }

    /// <summary>
    /// Ends a power-up that is still running, at once.
    /// </summary>
    public void CleanUp()
    {
        if (timer != null)
        {
            GameManager.Instance.StopCoroutine(timer);
            ComeDown();
        }
    }

    private IEnumerator ComeDownLater()
    {
        yield return new WaitForSeconds(duration);
        ComeDown();
    }

    private void ComeDown()
    {
        timer = null;
        SetHeight(0.5f);
        GameManager.Instance.PowerUpCompleted();
    }

    private void SetHeight(float y)
    {
        Vector3 position = ball.transform.position;
        position.y = y;
        ball.transform.position = position;
    }
}
