/*
 * At start, finds the path followers of the vehicle tagged Kombi and of the object named
 * OtherBand. Each frame it stores the game time in TimeSinceStart. The curves and distance fields
 * are exposed for editing in the Inspector.
 */
using UnityEngine;
using WhiteCat.Paths;

public class OtherbandSpeedController : MonoBehaviour
{
    public AnimationCurve InitialAcceleration;
    public AnimationCurve Acceleration;
    public AnimationCurve Deceleration;

    public MoveAlongPathWithSpeed KombiMoveAlongPathWithSpeed;
    public MoveAlongPathWithSpeed OtherBandMoveAlongPathWithSpeed;

    public float KombiDistance;
    public float OtherBandDistance;
    public float DistanceDifference;

    public bool IsInitialAccelerationCompleted;
    public int CurveKeys;
    public float TimeSinceStart;

    void Start()
    {
        // Both lookups assume the objects exist when Start runs.
        KombiMoveAlongPathWithSpeed =
            GameObject.FindGameObjectWithTag("Kombi").GetComponent<MoveAlongPathWithSpeed>();
        OtherBandMoveAlongPathWithSpeed = GameObject.Find("OtherBand").GetComponent<MoveAlongPathWithSpeed>();
    }

    void Update()
    {
         TimeSinceStart = Time.time;
    }

    public bool _isOtherBandBreaking;
}
