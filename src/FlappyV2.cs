using UnityEngine;

public class FlappyV2 : MonoBehaviour
{
    private SpriteRenderer SpriteRenderer;

    // Use this for initialization
    void Start ()
    {
        SpriteRenderer = GetComponent<SpriteRenderer>();
    }
    
    // Update is called once per frame
    void Update ()
    {
        // Sends the object back to the world origin whenever its sprite leaves every camera.
        if (!SpriteRenderer.isVisible)
        {
            gameObject.transform.position = new Vector3(0, 0, 0);
        }
    }
}
