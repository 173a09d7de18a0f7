/*
 * Drives a vehicle along a path. Each frame it sets the path follower's speed, turns mouse swipes
 * and A/D keys into lane changes between three road positions, and handles scheduled stops. Each
 * frame it recomputes the distance remaining to every stopping point and drops the ones already
 * passed. When one is within 158 units, the vehicle is steered toward the matching curb and the
 * Decelerate trigger fires. A coroutine then waits, removes the point and re-enables input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using WhiteCat.Paths;

public class KombiController : MonoBehaviour
{
    /// <summary>
    /// The three lanes the vehicle can occupy; OnSwipeLeft and OnSwipeRight move one lane at a time
    /// between them.
    /// </summary>
    public enum KombiPosition
    {
        Center,
        Left,
        Right
    }

    [Header("References")]
    public MoveAlongPathWithSpeed PathReference;
    public Animator KombiAnimator;
    public List<StoppingPoint> StoppingPoints;
    public KombiPosition KombiRoadPosition;

    /// <summary>
    /// The speed sent to the path follower each frame is MaxSpeed * SpeedRatio; 60 with a ratio of
    /// 0.5 gives 30.
    /// </summary>
    [Range(0.0f, 1000.0f)]
    public float MaxSpeed = 60;

    [Header("Settings")]
    [Range(0.0f, 1.0f)]
    public float SpeedRatio;

    [Header("Input Settings")]
    public bool IsInputDisabled;

    private Vector2 _mStartPosition;
    private float _mSwipeStartTime;

    private const float _mAngleRange = 30f; // Degrees, acceptable inaccuracy
    private const float _mMinSwipeDist = 25; // Minimale Distanz (Pixel) die "gezogen" werden muss um erkannt zu werden
    /// <summary>
    /// Minimum swipe speed in pixels per second: the drag length divided by the time between mouse
    /// press and release.
    /// </summary>
    private const float _mMinVelocity = 250;

    private readonly Vector2 _mXAxis = new Vector2(1f, 0);
    private readonly Vector2 _mYAxis = new Vector2(0, 1f);

    private const string MoveLeft = "Move Left";
    private const string MoveRight = "Move Right";
    private const string Accelerate = "Accelerate";
    private const string Decelerate = "Decelerate";

    /// <summary>
    /// _isStopping keeps a second stop from starting until WaitAndAccelerate has finished.
    /// </summary>
    private bool _isStopping;
    private bool _isKombiMoving;

    void Start()
    {
        // References left empty in the Inspector fall back to components on the same GameObject.
        if (PathReference == null)
        {
            PathReference = GetComponent<MoveAlongPathWithSpeed>();
        }

        if (KombiAnimator == null)
        {
            KombiAnimator = GetComponent<Animator>();
        }
    }

    void Update()
    {
        // Speed is written every frame, so any change to SpeedRatio takes effect on the next
        // frame.
        PathReference.speed = MaxSpeed * SpeedRatio;

        CheckForSwipe();
        CheckForKeyboadInput();

        // Distances must be refreshed before CheckTriggerStop, which reads DistanceToPoint to
        // decide whether to stop.
        CalculateDistanceToStoppingPoints();
        CheckTriggerStop();
    }

    public void CalculateDistanceToStoppingPoints()
    {
        foreach (StoppingPoint stoppingPoint in StoppingPoints)
        {
            // A positive value means the point lies ahead: a point at path distance 500 with the
            // vehicle at 420 gives 80.
            stoppingPoint.DistanceToPoint = stoppingPoint.Path.distance - PathReference.distance;
        }

        // Points at or behind the vehicle are dropped for good, so a point passed without stopping
        // is never revisited. The field is replaced by a new filtered list each frame.
        StoppingPoints = StoppingPoints.Where(item => item.DistanceToPoint > 0).ToList();
    }

    private void CheckTriggerStop()
    {
        // The first point in list order that is within 158 is chosen, which is not necessarily the
        // nearest one.
        if (StoppingPoints.Any(item => item.DistanceToPoint < 158) && !_isStopping)
        {
            _isStopping = true;
            StoppingPoint stoppingPoint = StoppingPoints.First(item => item.DistanceToPoint < 158);
            // Positioning happens before the Decelerate trigger, and input stays disabled until
            // WaitAndAccelerate ends.
            PositionKombiForStop(stoppingPoint);
            KombiAnimator.SetTrigger(Decelerate);
            StartCoroutine(WaitAndAccelerate(stoppingPoint));
        }
    }

    /// <summary>
    /// Disables input first so player moves cannot undo the steering. From the far lane, two moves
    /// are spaced one second apart by SimulateSwipe; from the centre, a single move is enough. If
    /// the vehicle is already on the curb's side, or the point is not a curb, it does not move.
    /// </summary>
    private void PositionKombiForStop(StoppingPoint stoppingPoint)
    {
        IsInputDisabled = true;
        //Move left
        if (stoppingPoint.Position == MeshManipulator.Position.LeftCurb)
        {
            if (KombiRoadPosition == KombiPosition.Right)
            {
                StartCoroutine(SimulateSwipe(2, OnSwipeLeft));
            }
            else if (KombiRoadPosition == KombiPosition.Center)
            {
                OnSwipeLeft();
            }
        }

        if (stoppingPoint.Position == MeshManipulator.Position.RightCurb)
        {
            if (KombiRoadPosition == KombiPosition.Left)
            {
                StartCoroutine(SimulateSwipe(2, OnSwipeRight));
            }
            else if (KombiRoadPosition == KombiPosition.Center)
            {
                OnSwipeRight();
            }
        }
    }

    /// <summary>
    /// Invokes the move swipeCount times and waits one second after each, so with a count of 2 the
    /// second lane change comes one second after the first.
    /// </summary>
    IEnumerator SimulateSwipe(int swipeCount, Action swipe)
    {
        for (int i = 0; i < swipeCount; i++)
        {
            swipe.Invoke();
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Stops for 8 seconds, removes the stopping point and its path object, then waits 2 more seconds
    /// for the accelerate animation before input returns.
    /// </summary>
    private IEnumerator WaitAndAccelerate(StoppingPoint stoppingPoint)
    {
        yield return new WaitForSeconds(8f);
        Destroy(stoppingPoint.Path.gameObject);
        // Removing the point keeps its destroyed path from being read by
        // CalculateDistanceToStoppingPoints and keeps it from being chosen again.
        StoppingPoints.Remove(stoppingPoint);

        KombiAnimator.SetTrigger(Accelerate);
        yield return new WaitForSeconds(2f);
        _isStopping = false;
        IsInputDisabled = false;
    }

    private void CheckForKeyboadInput()
    {
        if (IsInputDisabled)
        {
            return;
        }

        // The A and D keys map to the same moves as horizontal swipes, and only one move is
        // handled per frame.
        if (Input.GetKeyDown("a"))
        {
            OnSwipeLeft();
            return;
        }

        if (Input.GetKeyDown("d"))
        {
            OnSwipeRight();
            return;
        }
    }

    private void CheckForSwipe()
    {
        if (IsInputDisabled)
        {
            return;
        }

        // Press and release may come in different frames, so the start position and time are kept
        // in fields between them.
        if (Input.GetMouseButtonDown(0))
        {
            _mStartPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            _mSwipeStartTime = Time.time;
        }

        if (Input.GetMouseButtonUp(0))
        {
            float swipeTime = Time.time - _mSwipeStartTime;
            Vector2 endPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            Vector2 swipe = endPosition - _mStartPosition;

            // A 100-pixel drag over 0.2 seconds gives 500 pixels per second, which is above the
            // 250 minimum.
            float swipeVelocity = swipe.magnitude / swipeTime;

            if (swipeVelocity > _mMinVelocity && swipe.magnitude > _mMinSwipeDist)
            {
                // if the swipe has a valid distance (to make sure that it is no accidental tap and
                // valid velocity

                swipe.Normalize();

                // The dot product with the x axis is the cosine of the swipe direction, so Acos
                // gives 0 to 180 degrees: under 30 is rightward and over 150 is leftward. A
                // 45-degree swipe matches neither and is tested against the y axis instead.
                float angleOfSwipe = Vector2.Dot(swipe, _mXAxis);
                angleOfSwipe = Mathf.Acos(angleOfSwipe) * Mathf.Rad2Deg;
                // see if the swipe matches the allowed range of angles
                if (angleOfSwipe < _mAngleRange)
                {
                    OnSwipeRight();
                }
                else if (180 - angleOfSwipe < _mAngleRange)
                {
                    OnSwipeLeft();
                }
                else
                {
                    // Up and down swipes are detected the same way against the y axis, but their
                    // handlers do nothing.
                    angleOfSwipe = Vector2.Dot(swipe, _mYAxis);
                    angleOfSwipe = Mathf.Acos(angleOfSwipe) * Mathf.Rad2Deg;
                    if (angleOfSwipe < _mAngleRange)
                    {
                        OnSwipeTop();
                    }
                    else if (180 - angleOfSwipe < _mAngleRange)
                    {
                        OnSwipeBottom();
                    }
                }
            }
        }
    }

    /// <summary>
    /// The Center check comes first so that one call moves one lane: from Right the first test
    /// fails and the second sets Center. From Left nothing changes, but the MoveLeft trigger is
    /// still set.
    /// </summary>
    private void OnSwipeLeft()
    {
        if (KombiRoadPosition == KombiPosition.Center)
        {
            KombiRoadPosition = KombiPosition.Left;
        }

        if (KombiRoadPosition == KombiPosition.Right)
        {
            KombiRoadPosition = KombiPosition.Center;
        }

        KombiAnimator.SetTrigger(MoveLeft);
    }

    /// <summary>
    /// Mirrors OnSwipeLeft; the MoveRight trigger is set even when the vehicle is already in the
    /// Right lane.
    /// </summary>
    private void OnSwipeRight()
    {
        if (KombiRoadPosition == KombiPosition.Center)
        {
            KombiRoadPosition = KombiPosition.Right;
        }

        if (KombiRoadPosition == KombiPosition.Left)
        {
            KombiRoadPosition = KombiPosition.Center;
        }

        KombiAnimator.SetTrigger(MoveRight);
    }

    private void OnMoved()
    {
        _isKombiMoving = false;
    }

    private void OnSwipeTop()
    {
    }

    private void OnSwipeBottom()
    {
    }

    /// <summary>
    /// A stop edited in the Inspector. Path supplies the stop's distance along the route,
    /// DistanceToPoint is overwritten every frame, and only the LeftCurb and RightCurb values of
    /// Position cause steering.
    /// </summary>
    [Serializable]
    public class StoppingPoint
    {
        public MoveAlongPath Path;
        public float DistanceToPoint;
        public MeshManipulator.Position Position;
    }
}
