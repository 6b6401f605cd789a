/*
 * Declares two enums: a choice among three axes, and the stages of a touch-driven control flow.
 */
using UnityEngine;

public enum ConstraintAxis
{
    X,
    Y,
    Z
}

public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers
}
