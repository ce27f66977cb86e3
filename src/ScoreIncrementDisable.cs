using System;
[Serializable]
public class ScoreIncrementDisable : global::UnityEngine.MonoBehaviour
{
    public int ScoreAmount = 1;
    /// <summary>
    /// Runs on every disable, so each later disable adds ScoreAmount again.
    /// </summary>
    public virtual void OnDisable()
    {
        global::ScoreInit.score += ScoreAmount;
    }
}
