// Stand-in for Unity's player loop: frames on the engine's own clock, the Start/Update calls, the
// coroutines (yield null, WaitForSeconds, WWW, Coroutine) and the audio clock. The host and the tests
// drive it frame by frame; it does no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine : YieldInstruction
    {
        internal readonly IEnumerator routine;
        internal object waitingOn;
        internal double resumeAt;
        internal bool done;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        internal bool Ready()
        {
            if (waitingOn is WaitForSeconds)
                return Time.clock + 1e-6 >= resumeAt;
            if (waitingOn is WWW)
                return ((WWW)waitingOn).Wait();
            if (waitingOn is Coroutine)
                return ((Coroutine)waitingOn).done;
            return true;
        }

        internal void Step()
        {
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            waitingOn = routine.Current;
            if (waitingOn is WaitForSeconds)
                resumeAt = Time.clock + ((WaitForSeconds)waitingOn).seconds;
        }
    }

    public static class Time
    {
        internal static double clock;

        /// <summary>Engine seconds per frame.</summary>
        public static float deltaTime = 0.1f;
    }

    public static class Input
    {
        /// <summary>Set by the host for one frame when the player taps or presses a key.</summary>
        public static bool anyKeyDown;
    }

    public static class EngineLoop
    {
        private static readonly List<Coroutine> running = new List<Coroutine>();

        /// <summary>
        /// Runs a coroutine up to its first yield at once, as Unity does, then frame by frame.
        /// </summary>
        internal static Coroutine Start(IEnumerator routine)
        {
            Coroutine c = new Coroutine(routine);
            c.Step();
            if (!c.done)
                running.Add(c);
            return c;
        }

        /// <summary>
        /// One frame: the clock moves on by Time.deltaTime, every active MonoBehaviour gets Start (once)
        /// and Update, waiting coroutines whose wait is over go on, playing audio advances.
        /// </summary>
        public static void Frame()
        {
            Time.clock += Time.deltaTime;
            foreach (GameObject root in GameObject.sceneRoots.ToArray())
            {
                foreach (GameObject go in root.Tree())
                {
                    if (!go.activeInHierarchy)
                        continue;
                    foreach (Component c in go.components.ToArray())
                    {
                        AudioSource audio = c as AudioSource;
                        if (audio != null)
                            audio.Advance(Time.deltaTime);
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb == null)
                            continue;
                        if (!mb.started)
                        {
                            mb.started = true;
                            mb.Invoke("Start", null);
                        }
                        mb.Invoke("Update", null);
                    }
                }
            }
            foreach (Coroutine c in running.ToArray())
            {
                if (c.done || !c.Ready())
                    continue;
                c.Step();
            }
            running.RemoveAll(c => c.done);
            Input.anyKeyDown = false;
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
                Frame();
        }

        /// <summary>
        /// Runs frames until the condition holds; false when it still fails after maxFrames.
        /// </summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames = 1000)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition())
                    return true;
                Frame();
            }
            return condition();
        }

        /// <summary>
        /// A tap on the active object at path, as NGUI's camera gives it: OnClick is sent to it, and
        /// Input.anyKeyDown holds for the next frame.
        /// </summary>
        public static void Tap(string path)
        {
            GameObject go = GameObject.Find(path);
            if (go == null)
                throw new ArgumentException("No active object at " + path);
            Input.anyKeyDown = true;
            go.SendMessage("OnClick", null);
        }

        /// <summary>
        /// Drops every object, coroutine and log line: a new scene for the next run or test.
        /// </summary>
        public static void Reset()
        {
            GameObject.sceneRoots.Clear();
            running.Clear();
            Debug.lines.Clear();
            Input.anyKeyDown = false;
        }

        /// <summary>
        /// The "screen": every active object as an indented tree, with each label's text, sprite name
        /// and texture name, a widget's size when it is set, and a local position that is not zero.
        /// </summary>
        public static string Dump()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GameObject root in GameObject.sceneRoots.ToArray())
                Dump(sb, root, 0);
            return sb.ToString();
        }

        private static void Dump(StringBuilder sb, GameObject go, int depth)
        {
            if (!go.activeSelf)
                return;
            sb.Append(new string(' ', depth * 2)).Append(go.name);
            UILabel label = go.GetComponent<UILabel>();
            if (label != null)
                sb.Append(" [label: ").Append(label.text).Append(Size(label)).Append(']');
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite != null)
                sb.Append(" [sprite: ").Append(sprite.spriteName).Append(Size(sprite)).Append(']');
            UITexture texture = go.GetComponent<UITexture>();
            if (texture != null && texture.mainTexture != null)
                sb.Append(" [texture: ").Append(texture.mainTexture.name).Append(Size(texture)).Append(']');
            Vector3 p = go.transform.localPosition;
            if (p.x != 0 || p.y != 0 || p.z != 0)
                sb.Append(FormattableString.Invariant($" @({p.x},{p.y}")).Append(p.z != 0 ? FormattableString.Invariant($",{p.z})") : ")");
            sb.AppendLine();
            foreach (Transform child in go.transform.children)
                Dump(sb, child.gameObject, depth + 1);
        }

        private static string Size(UIWidget widget)
        {
            return widget.width != 0 || widget.height != 0 ? " " + widget.width + "x" + widget.height : "";
        }
    }
}
