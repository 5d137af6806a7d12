// Stand-in for DOTween (DG.Tweening): the AudioSource pitch tween and DOKill that the game calls,
// stepped by the stand-in engine's frame loop.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        internal Component target;
        internal float from, to, duration, elapsed;
        internal System.Action<float> setter;
    }

    public static class ShortcutExtensions
    {
        static readonly List<Tween> running = new List<Tween>();

        public static Tween DOPitch(this AudioSource target, float endValue, float duration)
        {
            var t = new Tween { target = target, from = target.pitch, to = endValue, duration = duration, setter = v => target.pitch = v };
            running.Add(t);
            return t;
        }

        /// <summary>Stops the target's running tweens; with complete, each jumps to its end first.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            List<Tween> mine = running.FindAll(t => t.target == target);
            foreach (Tween t in mine)
            {
                if (complete)
                    t.setter(t.to);
                running.Remove(t);
            }
            return mine.Count;
        }

        internal static void Tick(float deltaTime)
        {
            foreach (Tween t in running.ToArray())
            {
                t.elapsed += deltaTime;
                float k = t.duration <= 0 ? 1 : System.Math.Min(1, t.elapsed / t.duration);
                t.setter(t.from + (t.to - t.from) * k);
                if (k >= 1)
                    running.Remove(t);
            }
        }

        internal static void KillAll() => running.Clear();
    }
}
