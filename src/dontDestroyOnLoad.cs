/*
 * Keeps this whole GameObject alive across scene loads from the moment it awakes.
 */
using System;
using UnityEngine;
[Serializable]
public class dontDestroyOnLoad : MonoBehaviour
{
    public virtual void Awake()
    {
        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
    }
}
