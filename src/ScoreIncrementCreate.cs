/*
 * Adds ScoreAmount to the shared ScoreInit.score once, when this object starts.
 */
using System;
using UnityEngine;
[Serializable]
public class ScoreIncrementCreate : MonoBehaviour
{
    public int ScoreAmount = 1;
    public virtual void Start()
    {
        ScoreInit.score += ScoreAmount;
    }
}
