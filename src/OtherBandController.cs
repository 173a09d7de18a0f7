/*
 * Plays a list of lane moves for the object named OtherBand as it travels its path. Each frame
 * only the first storyboard entry is checked. When the path distance is within ToleranceValue of
 * that entry's AtDistance, the entry is removed and an Animate Left or Animate Right event goes to
 * this object's FSM. Entries must be in distance order, because a later entry waits until the
 * first one fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using WhiteCat.Paths;

public class OtherBandController : MonoBehaviour
{
    public PlayMakerFSM OtherBandFsm;
    public MoveAlongPathWithSpeed OtherBandMoveAlongPathWithSpeed;
    public List<MovementStoryboard> MovementStoryboardItems;

    public float ToleranceValue = 1.0f;

    [Serializable]
    public class MovementStoryboard
    {
        public Movement MoveTo;
        public float AtDistance;
    }

    public enum Movement
    {
        MoveLeft,
        MoveRight,
    }

    void Start()
    {
        OtherBandFsm = GetComponent<PlayMakerFSM>();
        GameObject otherBand = GameObject.Find("OtherBand");
        OtherBandMoveAlongPathWithSpeed = otherBand.GetComponent<MoveAlongPathWithSpeed>();
    }

    void Update()
    {
        //exit early if nothing to do
        if (MovementStoryboardItems == null || MovementStoryboardItems.Count == 0)
        {
            return;
        }

        MovementStoryboard storyboard = MovementStoryboardItems.First();

        float distance = OtherBandMoveAlongPathWithSpeed.distance;
        // AtDistance 200 with a tolerance of 1 fires anywhere from 199 to 201. A frame that jumps
        // past that window leaves the entry, and every entry after it, unfired.
        if (Mathf.Abs(distance - storyboard.AtDistance) <= ToleranceValue)
        {
            Movement moveTo = storyboard.MoveTo;
            // The entry is removed before the event is sent, so it fires only once.
            MovementStoryboardItems.Remove(storyboard);
            if (moveTo == Movement.MoveLeft)
            {
                OtherBandFsm.SendEvent("Animate Left");
            }
            else
            {
                OtherBandFsm.SendEvent("Animate Right");
            }
        }
    }

    void LateUpdate()
    {
    }
}
