/*
 * Builds one TextMesh child per non-empty line of a text asset at start, then moves itself
 * vertically by ScrollSpeed each frame. Holding the left mouse button doubles the speed. Once the
 * object has travelled past the offset of the last line, it activates the follow-up object and
 * destroys itself after DelayDelete seconds.
 */
using UnityEngine;

public class CreditsScript : MonoBehaviour
{
    // Configurables
    public TextAsset TextFile;
    public Font Font;
    public Material Material;
    public Color Color;
    public GameObject ActiveGOAfter;

    public float ScrollSpeed;
    public float DelayDelete;

    // Non-Configurables
    private float MaxY;

	// Use this for initialization
	void Start ()
	{
        ActiveGOAfter.SetActive(false);
        readTextFileLines();
	}
	
	// Update is called once per frame
	void Update ()
	{
        transform.Translate(0, ScrollSpeed*Time.deltaTime, 0);
        if (Input.GetMouseButtonDown(0))
        {
            // Doubling on press and halving on release returns to the configured speed when the
            // button is let go.
            ScrollSpeed *= 2;
        }
        if (Input.GetMouseButtonUp(0))
        {
            ScrollSpeed /= 2;
        }

        // Absolute values are compared, so the end check ignores which way the text scrolls.
        if (Mathf.Abs(transform.position.y) > Mathf.Abs(MaxY))
        {
            ActiveGOAfter.SetActive(true);
            DelayDelete -= Time.deltaTime;
            if (DelayDelete < 0)
            {
                Destroy(gameObject);
            }
        }
	}

    private void readTextFileLines()
    {
        string[] tempLines;

        // Indexing the string yields the newline char, so this uses the char overload of Split.
        tempLines = TextFile.text.Split("\n"[0]);

        // i advances on every line, including empty ones, so a blank line leaves a one-unit gap.
        int i = 1;

        foreach (var l in tempLines)
        {
            if (l != string.Empty)
            {
                GameObject textGo = new GameObject("Text");
                textGo.transform.position = new Vector3(0, transform.position.y - 1f*i, transform.position.z);
                TextMesh textMesh = (TextMesh) textGo.AddComponent(typeof(TextMesh));
                textGo.renderer.material = Material;
                textMesh.text = l;
                textMesh.font = Font;
                textMesh.color = Color;

                textMesh.characterSize = 0.4f;
                textMesh.fontSize = 25;
                textMesh.anchor = TextAnchor.MiddleCenter;
                textGo.transform.parent = transform;
            }
            Debug.Log(l);
            i++;
        }

        // i has already moved past the last line. Three lines starting at y 0 sit at -1, -2 and
        // -3, and MaxY becomes -4.
        MaxY = transform.position.y - 1f * i; 
    }
}
