using UnityEngine;

/// <summary>
/// Moves the sprite's alpha from FadeStart toward FadeEnd at FadeSpeed per second; the sign of
/// FadeSpeed sets the direction.
/// </summary>
public class fade : MonoBehaviour
{
    public float FadeStart;
    public float FadeEnd;
    public float FadeSpeed;
    public float CurrentFade;

    private SpriteRenderer SpriteRenderer;
    
    // Use this for initialization
    void  Start ()
    {
        SpriteRenderer = GetComponent<SpriteRenderer>();
        SpriteRenderer.color = new Color(1, 1, 1, FadeStart);
        this.CurrentFade = FadeStart;
    }
    
    void FixedUpdate ()
    {
        this.CurrentFade += FadeSpeed * Time.deltaTime;

        if (FadeSpeed > 0)
        {
            if (this.CurrentFade > FadeEnd)
            {
                this.CurrentFade = FadeEnd;
            }
        }
        else
        {
            if (this.CurrentFade < FadeEnd)
            {
                this.CurrentFade = FadeEnd;
            }
        }

        // Written until the sprite holds FadeEnd, so the clamped value is the final alpha; then
        // not written again.
        if (SpriteRenderer.color.a != FadeEnd)
        {
            SpriteRenderer.color = new Color(1, 1, 1, this.CurrentFade);
        }
    }
}
