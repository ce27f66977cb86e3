using System;
[Serializable]
public class TimeInit : global::UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static int timing;
    public int SetTiming;
    static TimeInit()
    {
        timing = 0;
    }
    /// <summary>
    /// SetTiming replaces the static timing, which otherwise carries over from the previous scene.
    /// </summary>
    public virtual void Start()
    {
        timing = SetTiming;
    }
}
