/*
 * Declares three lane positions for vehicles: left lane, centre and right lane.
 */
using UnityEngine;

[ExecuteInEditMode]
public class VehicleManipulator : MonoBehaviour
{
    public enum Position
    {
        LeftLane,
        Center,
        RightLane,
    }
}
