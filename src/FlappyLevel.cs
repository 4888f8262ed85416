/*
 * Generates a fixed level at start by placing copies of a prefab along a diagonal, each with
 * random jitter and optional random rotation and scale. Each step may add a decoration and a
 * mirrored copy Opening units higher to form a gap. Every fifth step adds a Baby in the middle of
 * that gap, already flying. Everything spawned is parented to this object.
 */
using UnityEngine;

public class FlappyLevel : MonoBehaviour
{
    public GameObject GO;
    public GameObject Baby;
    public GameObject BottomPipeDeco;

    public float SpacingV;
    public float SpacingH;
    public int Total;
    public float MaxMarge;
    public float MaxMargeX;
    public float Opening;

    public bool DisableMirroredObj;

    public Vector2 RandomInitRotation;
    public Vector2 RandomInitScale;

	// Use this for initialization
	void Start ()
	{
		// Starting at 1 gives Total minus 1 steps, so a Total of 1 or less spawns nothing. Step i
		// sits SpacingH*i and SpacingV*i from this object, plus jitter.
		for (int i=1; i< Total; i++)
        {
            float rx = Random.Range(-MaxMargeX, MaxMargeX) + SpacingH * i;
            float ry = Random.Range(-MaxMarge, MaxMarge) + SpacingV * i;

            GameObject GO = (GameObject)Instantiate(this.GO, new Vector3(transform.position.x + rx, transform.position.y + ry, transform.position.z), Quaternion.identity);
            GO.transform.parent = transform;

            // A zero range skips rotation, keeping the prefab's own.
            if (RandomInitRotation.x != 0 || RandomInitRotation.y != 0)
            {
                GO.transform.Rotate(new Vector3(0, 0, Random.Range(RandomInitRotation.x, RandomInitRotation.y)));
            }

            if (RandomInitScale.x != 0 || RandomInitScale.y != 0)
            {
                // The random offset is added to the prefab's x scale and then applied to both x
                // and y, with z fixed at 1.
                float s = GO.transform.localScale.x + Random.Range(RandomInitScale.x, RandomInitScale.y);
                GO.transform.localScale = new Vector3(s, s, 1);
            }

            // The int Range excludes its upper bound, so a fresh divisor from 2 to 5 is drawn each
            // step, making decorations irregular.
            if (i % Random.Range(2, 6) == 0 && BottomPipeDeco)
            {
                GameObject DecoGO = (GameObject)Instantiate(BottomPipeDeco, new Vector3(transform.position.x + rx, transform.position.y + ry, transform.position.z), Quaternion.identity);
                DecoGO.transform.parent = transform;
            }

            if (!DisableMirroredObj)
            {
                GameObject MirroredGO = (GameObject)Instantiate(this.GO, new Vector3(transform.position.x + rx, transform.position.y + ry + Opening, transform.position.z), Quaternion.identity);
                // An x scale of -1 combined with a 180-degree turn mirrors the copy vertically, so
                // it faces the original across the gap.
                MirroredGO.transform.localScale = new Vector3(-1, 1, 1);
                MirroredGO.transform.Rotate(new Vector3(0, 0, 180));
                MirroredGO.transform.parent = transform;
            }

            // Boneco No Meio
            if (i % 5 == 0 && this.Baby != null)
            {
                // Opening/2 centres the Baby between the piece and its mirrored copy.
                GameObject BabyGO = (GameObject)Instantiate(this.Baby, new Vector3(transform.position.x + rx, transform.position.y + ry + Opening/2, transform.position.z), Quaternion.identity);

                // Begin fliag now
                BabyGO.GetComponent<Baby>().StartFlying = true;

                BabyGO.transform.parent = transform;
            }
        }  
	}
}
