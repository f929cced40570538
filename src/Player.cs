/*
 * Declares the player state names and an empty virtual jump hook that subclasses can override.
 */
using UnityEngine;


public class Player : MonoBehaviour {

    public enum PlayerState
    {
        Idle,
        Jump,
        OnRock,
        FallOnRock,
        Danger,
        FallDown,
        Dead
    }

    public virtual void OnJump()
    {

    }
}
