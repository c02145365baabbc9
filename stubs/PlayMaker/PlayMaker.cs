// Stand-in for the PlayMaker state machine plug-in: the state action base class, the FSM it sends
// events to, FsmInt and FsmEvent, and the editor attributes the actions carry. Fsm.RunState runs an
// action as a state does: enter, an update each engine frame until it finishes, exit.
using System;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public class FsmEvent { }

    public class FsmInt
    {
        public int Value;

        public static implicit operator FsmInt(int value)
        {
            return new FsmInt { Value = value };
        }
    }

    public class Fsm
    {
        private FsmStateAction active;

        /// <summary>An event leaves the active state, as its transition does.</summary>
        public void Event(FsmEvent fsmEvent)
        {
            if (active != null)
                active.Finish();
        }

        /// <summary>
        /// Runs the action as the only action of the active state; returns the frames it took.
        /// </summary>
        public int RunState(FsmStateAction action, int maxFrames = 10000)
        {
            action.Fsm = this;
            active = action;
            action.Finished = false;
            action.OnEnter();
            int frames = 0;
            while (!action.Finished && frames < maxFrames)
            {
                EngineLoop.Frame();
                frames++;
                action.OnUpdate();
            }
            action.OnExit();
            active = null;
            return frames;
        }
    }

    public abstract class FsmStateAction
    {
        public Fsm Fsm { get; set; }
        public bool Finished { get; set; }

        public void Finish()
        {
            Finished = true;
        }

        public virtual void OnEnter() { }
        public virtual void OnUpdate() { }
        public virtual void OnExit() { }
    }

    public enum UIHint
    {
        FsmInt,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActionCategoryAttribute : Attribute
    {
        public ActionCategoryAttribute(string category) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RequiredFieldAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class UIHintAttribute : Attribute
    {
        public UIHintAttribute(UIHint hint) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string text) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ActionSectionAttribute : Attribute
    {
        public ActionSectionAttribute(string section) { }
    }
}
