using System;
[Serializable]
public class ScoreIncrementCreate : global::UnityEngine.MonoBehaviour
{
    public int ScoreAmount = 1;
    /// <summary>
    /// Adds ScoreAmount once, when this object starts; a negative amount lowers the score.
    /// </summary>
    public virtual void Start()
    {
        global::ScoreInit.score += ScoreAmount;
    }
}
