/*
 * Contract for an item that has a single action to perform.
 */
using UnityEngine;

public interface BB_IGoodsController
{
    void BB_Action();
}
