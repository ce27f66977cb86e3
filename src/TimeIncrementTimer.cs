/*
 * Calls Increment every timer seconds, with the first call after timer seconds, and adds
 * IncrementAmount to the shared TimeInit.timing.
 */
using System;
using UnityEngine;
[Serializable]
public class TimeIncrementTimer : MonoBehaviour
{
    public float timer;
    public int IncrementAmount = 1;
    public int LimitLow;
    public int LimitHigh = 60;
    public virtual void Start()
    {
        InvokeRepeating("Increment", timer, timer);
    }
    public virtual void Increment()
    {
        // Both limits are exclusive, and a Player object must exist; with the defaults, timing
        // rises only from values 1 to 59 and stops at 60, while 0 never rises.
        if (TimeInit.timing > LimitLow && TimeInit.timing < LimitHigh && GameObject.Find("Player"))
        {
            TimeInit.timing += IncrementAmount;
        }
    }
}
