/*
 * Overwrites the shared ScoreInit.score with SetScore when this object starts.
 */
using System;
using UnityEngine;
[Serializable]
public class ScoreSet : MonoBehaviour
{
    public int SetScore = 1;
    public virtual void Start()
    {
        ScoreInit.score = SetScore;
    }
}
