/*
 * Copies the inspector tilt choice into player_behaviour's static UseTiltControls when this object
 * starts, and stores it in PlayerPrefs under "Tilt", saving at once.
 */
using System;
using UnityEngine;
[Serializable]
public class Controls_set : MonoBehaviour
{
    public bool enableTilt = true;
    public int saveEnableTilt = 1;
    public virtual void Start()
    {
        if (enableTilt)
        {
            player_behaviour.UseTiltControls = true;
            // The stored value is inverted: 0 means tilt on and 1 means tilt off.
            saveEnableTilt = 0;
            PlayerPrefs.SetInt("Tilt", saveEnableTilt);
            PlayerPrefs.Save();
        }
        if (!enableTilt)
        {
            player_behaviour.UseTiltControls = false;
            saveEnableTilt = 1;
            PlayerPrefs.SetInt("Tilt", saveEnableTilt);
            PlayerPrefs.Save();
        }
    }
}
