/*
 * Exposes one GameObjectPosition field, set in the Inspector, on its GameObject.
 */
using UnityEngine;

public class QuickStopPosition : MonoBehaviour
{
    public GameObjectPosition QuickStopGameObjectPosition;
}
