/*
 * Each frame shows the shared ScoreInit.score in this object's TextMesh and tints one of two fonts
 * depending on the score.
 */
using System;
using UnityEngine;
[Serializable]
public class ScoreDraw : MonoBehaviour
{
    public TextMesh healthColorWhite;
    public TextMesh healthColorRed;
    public virtual void Update()
    {
        ((TextMesh) GetComponent(typeof(TextMesh))).text = ScoreInit.score.ToString("F0");
        // A score of 50 or more turns the white mesh's font white; below 50 the red mesh's font
        // turns red.
        if (ScoreInit.score > 49)
        {
            healthColorWhite.font.material.color = Color.white;
        }
        if (ScoreInit.score < 50)
        {
            healthColorRed.font.material.color = Color.red;
        }
    }
}
