/*
 * Destroys its object at start when the saved remove_ads flag equals 1.
 */
using UnityEngine;

public class DestroyOnRemovedAds : MonoBehaviour
{
    void Start()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 1)
        {
            Destroy(gameObject);
        }
    }
}
