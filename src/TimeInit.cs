/*
 * Holds the shared static timing counter and sets it from SetTiming when this object starts.
 */
using System;
using UnityEngine;
[Serializable]
public class TimeInit : MonoBehaviour
{
    [NonSerialized]
    public static int timing;
    public int SetTiming;
    public virtual void Start()
    {
        timing = SetTiming;
    }
}
