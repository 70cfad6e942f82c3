/*
 * Carries a lifetime value, 1 by default, that can be set in the Inspector; its Awake has an empty
 * body.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
    public float lifetime = 1;

    void Awake()
    {
    }
}
