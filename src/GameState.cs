/*
 * Lists game phases: none, running, and the win and game-over endings.
 */
using UnityEngine;
using MadCommons;

public enum GameState
{
    NONE,

    RUNNING,

    WIN,

    GAMOVER
}
