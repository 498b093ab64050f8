// Replacement for DOTween (DG.Tweening): the shortcuts the scripts call. Each moves its value from where it is to the
// end value over the duration, frame by frame on scaled time.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum RotateMode { Fast }

    public static class ShortcutExtensions
    {
        static void To(float duration, Action<float> apply)
        {
            float elapsed = 0;
            Engine.tweens.Add(() =>
            {
                elapsed += Time.deltaTime;
                // Progress is linear here, unlike DOTween's default OutQuad ease.
                apply(duration > 0 ? Math.Min(1, elapsed / duration) : 1);
                return elapsed < duration;
            });
        }

        /// <summary>
        /// The mode is ignored and nothing is returned, where DOTween returns the Tweener.
        /// </summary>
        public static void DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Quaternion from = target.rotation, to = Quaternion.Euler(endValue);
            To(duration, k => target.rotation = Quaternion.Slerp(from, to, k));
        }

        public static void DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            Quaternion from = target.localRotation, to = Quaternion.Euler(endValue);
            To(duration, k => target.localRotation = Quaternion.Slerp(from, to, k));
        }

        public static void DOMoveZ(this Transform target, float endValue, float duration)
        {
            float from = target.position.z;
            To(duration, k => target.position = new Vector3(target.position.x, target.position.y, from + (endValue - from) * k));
        }

        public static void DOFieldOfView(this Camera target, float endValue, float duration)
        {
            float from = target.fieldOfView;
            To(duration, k => target.fieldOfView = from + (endValue - from) * k);
        }
    }
}
