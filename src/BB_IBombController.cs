/*
 * Contract for a bomb: react to trigger contact, explode, and move in a given direction such as
 * the tilt vector.
 */
using UnityEngine;

public interface BB_IBombController
{
    void OnTriggerEnter(Collider other);

    void BB_Boom();

    void BB_Move(Vector3 dir);
}
