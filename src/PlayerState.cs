/*
 * Lists player actions; NONE is zero, the default value, so IDLE is 1.
 */
using UnityEngine;
using Mad2D;

public enum PlayerState
{
    NONE = 0,

    IDLE, 

    RUN,

    ATTACK1,

    ATTACK2,

    HIT,

    JUMP
}
