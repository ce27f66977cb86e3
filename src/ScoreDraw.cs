using System;
[Serializable]
public class ScoreDraw : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.TextMesh healthColorWhite;
    public global::UnityEngine.TextMesh healthColorRed;
    public virtual void Update()
    {
        ((global::UnityEngine.TextMesh) this.GetComponent(typeof(global::UnityEngine.TextMesh))).text = ScoreInit.score.ToString("F0");
        // A float score of 49.5 counts as above 49, so any score under 50 tints the red mesh's
        // font material instead.
        if (!(ScoreInit.score <= 49))
        {
            healthColorWhite.font.material.color = global::UnityEngine.Color.white;
        }
        if (!(ScoreInit.score >= 50))
        {
            healthColorRed.font.material.color = global::UnityEngine.Color.red;
        }
    }
}
