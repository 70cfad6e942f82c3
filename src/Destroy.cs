/*
 * Removes its object lifetime seconds after it wakes; the lifetime is 1 by default and can be set
 * in the Inspector.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
    public float lifetime = 1;

    void Awake()
    {
        Destroy(gameObject, lifetime);
    }
}
