/*
 * Holds roadblock settings: a danger-zone transform, cone transforms, a cone interval and a
 * danger-zone distance. It requires a MoveAlongPath component.
 */
using System.Collections.Generic;
using UnityEngine;
using WhiteCat.Paths;

[RequireComponent(typeof(MoveAlongPath))]
[ExecuteInEditMode]
public class RoadblockSetting : MonoBehaviour
{
    [Header("Danger Zone")]
    public Transform DangerZone;

    [Header("Cones")]
    public List<Transform> Cones;

    [Header("Settings")]
    public int ConeIntervals = 5;

    public int DangerZoneDistance = 39;
}
