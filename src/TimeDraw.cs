/*
 * Each frame writes the shared TimeInit.timing value into this object's TextMesh.
 */
using System;
using UnityEngine;
[Serializable]
public class TimeDraw : MonoBehaviour
{
    public virtual void Update()
    {
        ((TextMesh) GetComponent(typeof(TextMesh))).text = TimeInit.timing.ToString();
    }
}
