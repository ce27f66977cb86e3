using System;
[Serializable]
public class TimeDraw : global::UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Shows the shared timing value as a plain integer, refreshed every frame.
    /// </summary>
    public virtual void Update()
    {
        ((global::UnityEngine.TextMesh) this.GetComponent(typeof(global::UnityEngine.TextMesh))).text = TimeInit.timing.ToString();
    }
}
