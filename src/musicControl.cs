/*
 * Each frame restarts this object's AudioSource whenever it is not playing, so the clip repeats.
 */
using System;
using UnityEngine;
[Serializable]
public class musicControl : MonoBehaviour
{
    public virtual void Update()
    {
        if (!audio.isPlaying)
        {
            audio.Play();
        }
    }
}
