/*
 * A PlayMaker state action in the Level category that does no work and finishes as soon as its
 * state is entered.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory(ActionCategory.Level), Tooltip("Send String Event")]
    public class SendStringEvent : FsmStateAction
    {
        public SendStringEvent()
        {
        }

        public override void OnEnter()
        {
            base.Finish();
        }
    }
}
