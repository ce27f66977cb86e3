/*
 * Declares two inspector-serializable enums: three axes numbered from zero, and seven control
 * states.
 */
using UnityEngine;

[System.Serializable]
public enum ConstraintAxis { X=0, Y, Z };





[System.Serializable]
public enum ControlState
{
   WaitingForFirstTouch,
   WaitingForSecondTouch,
 
   MovingCharacter,
   WaitingForMovement,
   ZoomingCamera,
	RotatingCamera,
   WaitingForNoFingers,
}
