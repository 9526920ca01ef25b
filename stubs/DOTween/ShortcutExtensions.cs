// Stands in for DOTween's shortcut extensions: each tween runs from the value at its creation to the end value.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Each shortcut reads its start value once, at the call, and each step rewrites only its own
    /// axes while reading the others live. DOTween instead reads the start value when the tween
    /// first starts on a later update. So a change made in between is kept by DOTween but
    /// overwritten here.
    /// </summary>
    public static class ShortcutExtensions
    {
        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
        {
            float from = target.position.y;
            return new Tweener(target, duration, e =>
            {
                Vector3 p = target.position;
                target.position = new Vector3(p.x, from + (endValue - from) * e, p.z);
            });
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            float from = target.localPosition.y;
            return new Tweener(target, duration, e =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(p.x, from + (endValue - from) * e, p.z);
            });
        }

        /// <summary>
        /// World rotation; each euler component turns the short way round.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.eulerAngles;
            Vector3 delta = ShortWay(from, endValue);
            return new Tweener(target, duration, e => target.rotation = Quaternion.Euler(from + delta * e));
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.localEulerAngles;
            Vector3 delta = ShortWay(from, endValue);
            return new Tweener(target, duration, e => target.localRotation = Quaternion.Euler(from + delta * e));
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 from = target.localScale;
            Vector3 delta = new Vector3(endValue, endValue, endValue) - from;
            return new Tweener(target, duration, e => target.localScale = from + delta * e);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            float from = target.localScale.y;
            return new Tweener(target, duration, e =>
            {
                Vector3 s = target.localScale;
                target.localScale = new Vector3(s.x, from + (endValue - from) * e, s.z);
            });
        }

        public static Tweener DOScaleZ(this Transform target, float endValue, float duration)
        {
            float from = target.localScale.z;
            return new Tweener(target, duration, e =>
            {
                Vector3 s = target.localScale;
                target.localScale = new Vector3(s.x, s.y, from + (endValue - from) * e);
            });
        }

        public static Tweener DOFade(this Text target, float endValue, float duration)
        {
            float from = target.color.a;
            return new Tweener(target, duration, e =>
            {
                Color c = target.color;
                c.a = from + (endValue - from) * e;
                target.color = c;
            });
        }

        private static Vector3 ShortWay(Vector3 from, Vector3 to)
        {
            return new Vector3(ShortWay(from.x, to.x), ShortWay(from.y, to.y), ShortWay(from.z, to.z));
        }

        private static float ShortWay(float from, float to)
        {
            float d = (to - from) % 360f;
            if (d > 180f)
            {
                d -= 360f;
            }
            else if (d < -180f)
            {
                d += 360f;
            }
            return d;
        }
    }
}
