/*
 * PlayMaker action that counts down by one second each time its state is entered and writes the
 * remaining time to storeString as a TimeSpan string. The first entry only builds the start time
 * from hours, minutes and seconds. Each later entry subtracts a second until zero. The state has
 * to be re-entered for the count to advance, because the action finishes on every entry.
 */
using System;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    /// <summary>
    /// A countdown.
    /// </summary>
    [ActionCategory(ActionCategory.StateMachine)]
    [Tooltip("Countdown timer.")]
    public class CountdownTimer : FsmStateAction
    {
        [RequiredField]
        public FsmInt hours;
        [RequiredField]
        public FsmInt minutes;
        [RequiredField]
        public FsmInt seconds;

        public FsmString storeString;

        public FsmEvent loopEvent;
        public FsmEvent finishEvent;

        private TimeSpan _initialTimespan;
        private bool _isInitialized;
        private bool _isCompleted;
        public override void Reset()
        {
            hours = null;
            minutes = null;
            seconds = null;
            storeString = null;
        }

        public override void OnEnter()
        {
            if (!_isInitialized)
            {
                _isInitialized = true;
                // This runs once per action instance, because Reset does not clear _isInitialized.
                // Example: 0 hours, 1 minute and 5 seconds gives 00:01:05.
                _initialTimespan = new TimeSpan(this.hours.Value,this.minutes.Value,this.seconds.Value);
            }
            else
            {
                if (_initialTimespan.TotalSeconds > 0)
                {
                    _initialTimespan = _initialTimespan.Subtract(new TimeSpan(0, 0, 1));
                }
                
                // Once the span reaches zero it stays there, so the finish event is sent again on
                // every later entry.
                if (_initialTimespan.TotalSeconds == 0 && finishEvent != null)
                {
                    storeString.Value = _initialTimespan.ToString();
                    this.Fsm.Event(finishEvent);
                }
            }
            storeString.Value = _initialTimespan.ToString();
            Finish();
        }
    }
}
