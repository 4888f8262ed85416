using UnityEngine;

public class GatesShadow : MonoBehaviour
{

    private GatesCounter GatesCounter;

    private TextMesh TextMesh;

    // Use this for initialization
    void Start ()
    {
        // Requires an object named exactly "GatesCounter" in the scene at start, or the lookup
        // throws.
        GatesCounter = GameObject.Find("GatesCounter").GetComponent("GatesCounter") as GatesCounter;

        TextMesh = GetComponent<TextMesh>();
    }
    
    // Update is called once per frame
    void Update ()
    {
        TextMesh.text = GatesCounter.Score.ToString();
    }
}
