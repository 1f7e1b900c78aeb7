// Stand-in for the Unity engine: UnityEngine.UI and UnityEngine.Events, with the members the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (var call in listeners.ToArray())
                try { call(); } catch (Exception e) { Debug.LogException(e); }
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (var call in listeners.ToArray())
                try { call(arg0); } catch (Exception e) { Debug.LogException(e); }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1f;
        public Sprite sprite;
        /// <summary>Kept between 0 and 1.</summary>
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
    }

    public class Slider : Behaviour
    {
        float current, max = 1f;
        public float minValue = 0f;
        public SliderEvent onValueChanged = new SliderEvent();

        /// <summary>
        /// Unlike Unity's Slider, this setter reclamps value without calling onValueChanged, and
        /// minValue is a plain field that never reclamps.
        /// </summary>
        public float maxValue { get => max; set { max = value; current = Math.Clamp(current, minValue, max); } }

        /// <summary>Kept between minValue and maxValue; a change calls onValueChanged.</summary>
        public float value
        {
            get => current;
            set
            {
                float v = Math.Clamp(value, minValue, max);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }

        public class SliderEvent : UnityEvent<float> { }
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public class ButtonClickedEvent : UnityEvent { }
    }
}
