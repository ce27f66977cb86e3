/*
 * Adds ScoreAmount to the shared ScoreInit.score whenever this object is destroyed.
 */
using System;
using UnityEngine;
[Serializable]
public class ScoreIncrementDestroy : MonoBehaviour
{
    public int ScoreAmount = 1;
    public virtual void OnDestroy()
    {
        ScoreInit.score += ScoreAmount;
    }
}
