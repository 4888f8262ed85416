/*
 * Recycles a fixed pool of prefab copies, stacked SpacingY apart, into an endless vertical column
 * around the Player. Each frame, a copy that has fallen half the pool's height below the player
 * moves to the next slot above. A copy that far above moves to the slot below, and IndexNext
 * tracks the top.
 */
using UnityEngine;

public class FlappyLevelInfinite : MonoBehaviour
{

    public GameObject GO;
    public float SpacingY;

    public GameObject[] NGO;
    public Transform Player;

    public int IndexNext;
    public int IndexTotal;

    public int CCheck;

	// Use this for initialization
	void Start ()
	{
        for (int i = 0; i < NGO.Length; i++)
        {
            float ry = SpacingY * i;

            NGO[i] = (GameObject)Instantiate(this.GO, new Vector3(0, ry, transform.position.z), Quaternion.identity);
        }
        IndexTotal = NGO.Length;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    for (int i=0; i<IndexTotal; i++)
        {
            float dif = NGO[i].transform.position.y - Player.position.y;
            // Integer division applies, so with 5 copies and SpacingY 2, MaxDif is 2*2, which is
            // 4.
            float MaxDif = (SpacingY*(IndexTotal/2));

            // Down
            if (dif <= -MaxDif)
            {
                float ry = SpacingY*IndexNext;

                NGO[i].transform.position = new Vector3(NGO[i].transform.position.x, ry, NGO[i].transform.position.z);

                IndexNext++;

                print("+ IndexNext " + IndexNext  +" "+ dif + " <= " + -MaxDif);
            }

            // Up
            else if (dif >= MaxDif)
            {
                // Occupied slots run from IndexNext-IndexTotal to IndexNext-1. With 5 copies and
                // IndexNext 7, slots 2 to 6 are taken, so this fills slot 1.
                float ry = SpacingY * (IndexNext - IndexTotal - 1);

                NGO[i].transform.position = new Vector3(NGO[i].transform.position.x, ry, NGO[i].transform.position.z);

                IndexNext--;

                print("- IndexNext " + IndexNext + " " + dif + " >= " + MaxDif);
            }
        }
	}
}
