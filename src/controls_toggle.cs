/*
 * When the mouse is released over this object's collider, activates toggleEnable and deactivates
 * toggleDisable, which swaps which of the two is shown.
 */
using System;
using UnityEngine;
[Serializable]
public class controls_toggle : MonoBehaviour
{
    public GameObject toggleEnable;
    public GameObject toggleDisable;
    public virtual void OnMouseUp()
    {
        toggleEnable.SetActive(true);
        toggleDisable.SetActive(false);
    }
}
