/*
 * Spins the object each frame, 20 degrees per second around its local up axis and 1 degree per
 * second around world right.
 */
using System;
using UnityEngine;
[Serializable]
public class rotateObject : MonoBehaviour
{
    public virtual void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * 20);
        transform.Rotate(Vector3.right * Time.deltaTime, Space.World);
    }
}
