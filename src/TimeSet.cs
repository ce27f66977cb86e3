/*
 * Overwrites the shared TimeInit.timing with SetTiming when this object starts.
 */
using System;
using UnityEngine;
[Serializable]
public class TimeSet : MonoBehaviour
{
    public int SetTiming = 1;
    public virtual void Start()
    {
        TimeInit.timing = SetTiming;
    }
}
