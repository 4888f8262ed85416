/*
 * Adds one to the scene's GatesCounter score when an object on layer 11 enters this trigger. It
 * then disables its own collider so this gate stops scoring.
 */
using UnityEngine;

public class TriggerScore : MonoBehaviour
{
    // Objects
    private BoxCollider2D BoxCollider2D;
    private GatesCounter GatesCounter;

    void Start()
    {
        GatesCounter = GameObject.Find("GatesCounter").GetComponent("GatesCounter") as GatesCounter;
        BoxCollider2D = GetComponent<BoxCollider2D>();
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.layer == 11)
        {
            GatesCounter.Score++;
            BoxCollider2D.enabled = false;
        }
    }
}
