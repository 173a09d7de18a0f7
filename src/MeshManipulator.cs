/*
 * Declares road positions from the left edge to the right edge; vehicle stopping points use its
 * curb values to choose a side.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MeshManipulator : MonoBehaviour
{
    public enum Position
    {
        LeftSideOfRoad,
        LeftCurb,
        LeftLane,
        Center,
        RightLane,
        RightCurb,
        RightSideOfRoad,
    }
}
