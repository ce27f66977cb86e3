/*
 * Adds ScoreAmount to ScoreInit.score each time this component is disabled, so every toggle adds
 * again.
 */
using System;
using UnityEngine;
[Serializable]
public class ScoreIncrementDisable : MonoBehaviour
{
    public int ScoreAmount = 1;
    public virtual void OnDisable()
    {
        ScoreInit.score += ScoreAmount;
    }
}
