/*
 * Clicking this object deletes all PlayerPrefs, then prints Tilt and HighScore, which read as the
 * default 0.
 */
using System;
using UnityEngine;
[Serializable]
public class debug_prefs_reset : MonoBehaviour
{
    public virtual void OnMouseUp()
    {
        PlayerPrefs.DeleteAll();
        print(PlayerPrefs.GetInt("Tilt"));
        print(PlayerPrefs.GetInt("HighScore"));
    }
}
