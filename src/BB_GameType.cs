/*
 * The two game states, playing and paused, that the hint screen sets through BB_GameController.
 */
using UnityEngine;

public enum BB_GameType
{
    Play,
    Pause
}
