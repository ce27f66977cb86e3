/*
 * Holds the shared static score and sets it from SetScore when this object starts. Each frame it
 * destroys the object named Player once the score is zero or less.
 */
using System;
using UnityEngine;
[Serializable]
public class ScoreInit : MonoBehaviour
{
    [NonSerialized]
    public static float score;
    public int SetScore;
    public virtual void Start()
    {
        score = SetScore;
    }
    public virtual void Update()
    {
        if (score == 0 && GameObject.Find("Player"))
        {
            Destroy(GameObject.Find("Player"));
        }
        if (score < 0 && GameObject.Find("Player"))
        {
            Destroy(GameObject.Find("Player"));
        }
    }
}
