// Stand-in for the PlayMaker plug-in (HutongGames.PlayMaker, PlayMakerFSM): state actions and their
// variables, and an FSM that keeps the events it was sent; no states or transitions run.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public class Fsm
    {
        /// <summary>
        /// The names of the events sent to this FSM, in order.
        /// </summary>
        public readonly List<string> Events = new List<string>();

        public void Event(FsmEvent fsmEvent)
        {
            Events.Add(fsmEvent.Name);
        }
    }

    public abstract class FsmStateAction
    {
        public Fsm Fsm;
        public bool Finished;

        public virtual void Reset()
        {
        }

        public virtual void OnEnter()
        {
        }

        public void Finish()
        {
            Finished = true;
        }
    }

    public class FsmEvent
    {
        public readonly string Name;

        public FsmEvent(string name)
        {
            Name = name;
        }
    }

    public class FsmInt
    {
        public int Value;
    }

    public class FsmString
    {
        public string Value;
    }

    public class FsmArray
    {
        public object[] Values = new object[0];

        public int Length
        {
            get { return Values.Length; }
        }
    }

    public class FsmVar
    {
        public UnityEngine.Object objectReference;
        private object _value;

        /// <summary>
        /// The value the variable holds: the one it was set to, else its object reference.
        /// </summary>
        public object GetValue()
        {
            return _value ?? objectReference;
        }

        public void SetValue(object value)
        {
            _value = value;
        }
    }

    public enum ActionCategory
    {
        Array,
        Level,
        StateMachine
    }

    public enum UIHint
    {
        Variable
    }

    public class ActionCategoryAttribute : Attribute
    {
        public ActionCategoryAttribute(ActionCategory category)
        {
        }
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string text)
        {
        }
    }

    public class RequiredFieldAttribute : Attribute
    {
    }

    public class UIHintAttribute : Attribute
    {
        public UIHintAttribute(UIHint hint)
        {
        }
    }

    public class MatchElementTypeAttribute : Attribute
    {
        public MatchElementTypeAttribute(string fieldName)
        {
        }
    }
}

public class PlayMakerFSM : MonoBehaviour
{
    public readonly HutongGames.PlayMaker.Fsm Fsm = new HutongGames.PlayMaker.Fsm();

    public void SendEvent(string eventName)
    {
        Fsm.Event(new HutongGames.PlayMaker.FsmEvent(eventName));
    }
}
