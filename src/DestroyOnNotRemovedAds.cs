/*
 * Destroys its object at start unless the saved remove_ads flag equals 1.
 */
using UnityEngine;

public class DestroyOnNotRemovedAds : MonoBehaviour
{
    void Start()
    {
        if (PlayerPrefs.GetInt("remove_ads") != 1)
        {
            Destroy(this.gameObject);
        }
    }
}
