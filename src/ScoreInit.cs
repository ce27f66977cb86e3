using System;
[Serializable]
public class ScoreInit : global::UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static float score;
    public int SetScore;
    static ScoreInit()
    {
        score = 0;
    }
    public virtual void Start()
    {
        // SetScore replaces the static score, which otherwise carries over from the previous
        // scene.
        score = SetScore;
    }
    public virtual void Update()
    {
        // The player is removed once the score is zero or below, because Find looks it up by name
        // every frame.
        if (score == 0 && (bool) global::UnityEngine.GameObject.Find("Player"))
        {
            global::UnityEngine.Object.Destroy((global::UnityEngine.Object) global::UnityEngine.GameObject.Find("Player"));
        }
        if (score < 0 && (bool) global::UnityEngine.GameObject.Find("Player"))
        {
            global::UnityEngine.Object.Destroy((global::UnityEngine.Object) global::UnityEngine.GameObject.Find("Player"));
        }
    }
}
