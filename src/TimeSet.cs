using System;
[Serializable]
public class TimeSet : global::UnityEngine.MonoBehaviour
{
    public int SetTiming = 1;
    public virtual void Start()
    {
        // This overwrites the shared timing, so the order against TimeInit.Start decides the
        // value.
        global::TimeInit.timing = SetTiming;
    }
}
