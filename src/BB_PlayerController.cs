/*
 * Each physics step, turns the device tilt into a flat move direction and sends it to every bomb
 * subscribed to bb_BombMove.
 */
using UnityEngine;

public class BB_PlayerController : BB_GameBase
{
    public static event System.Action<Vector3> bb_BombMove;
    void FixedUpdate()
    {
        Vector3 dir= Vector3.zero;
        dir.x = Input.acceleration.x;
        dir.z = Input.acceleration.y;

        // Caps the length at 1: (1.2, 0, 0.9) has a squared length of 2.25, so it becomes (0.8, 0,
        // 0.6).
        if (dir.sqrMagnitude > 1) dir.Normalize();
        if(bb_BombMove!=null) bb_BombMove(dir);
    }
}
