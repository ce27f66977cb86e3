using System;
[Serializable]
public class ScoreIncrementDestroy : global::UnityEngine.MonoBehaviour
{
    public int ScoreAmount = 1;
    /// <summary>
    /// Adds ScoreAmount whenever this object is destroyed, including when its scene unloads.
    /// </summary>
    public virtual void OnDestroy()
    {
        global::ScoreInit.score += ScoreAmount;
    }
}
