/*
 * Shared static and instance helpers that format a time value, play a sound effect when sound is
 * enabled, and increment persistent counters in PlayerPrefs.
 */
using UnityEngine;

public class FunctionsGenerals : MonoBehaviour
{

	// Use this for initialization
	void Start () {
	
	}

    public string Time2Screen(int Timed)
    {
        if (Timed == 0)
        {
            return "No Time";
        }

        int TotalSize = Timed.ToString().Length;

        // Left-pads to six digits: 12345 becomes 012345, then 01:23:45. With more than six digits
        // nothing is padded and only the first six are shown.
        int TRemove = 6 - TotalSize;
        string tF = string.Empty;
        for (int i = 1; i <= TRemove; i++) tF += "0";

        tF += Timed.ToString();

        tF = tF.Substring(0, 2) + ":" +
             tF.Substring(2, 2) + ":" +
             tF.Substring(4, 2);

        return tF;
    }

    public static void PlaySoundFx (AudioSource AudioS, AudioClip AudioC, float Volume, float Pitch,bool StopBeforePlay)
    {
        // GetInt returns 0 for a missing key, so sound plays until SoundOnOff is set to something
        // else.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            if (StopBeforePlay)
                AudioS.Stop();

            AudioS.pitch = Pitch;
            AudioS.PlayOneShot(AudioC, Volume);
        }
    }

    public static void AddSavedBaby()
    {
        // A missing key reads as 0, so the first call stores 1.
        PlayerPrefs.SetInt("SavedBabies", PlayerPrefs.GetInt("SavedBabies") + 1);
        print(PlayerPrefs.GetInt("SavedBabies") + " Babies Found!");
    }
    public static void AddWonLevels()
    {
        PlayerPrefs.SetInt("WonLevels", PlayerPrefs.GetInt("WonLevels") + 1);
        print(PlayerPrefs.GetInt("WonLevels") + " Won Levels!");
    }
    public static void AddPlayedLevels()
    {
        PlayerPrefs.SetInt("PlayedLevels", PlayerPrefs.GetInt("PlayedLevels") + 1);
        print(PlayerPrefs.GetInt("PlayedLevels") + " Played Levels!");
    }
}
