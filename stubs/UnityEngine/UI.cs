// Stands in for the Unity engine's UI components and events.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        /// <summary>A copy with its own list of listeners.</summary>
        internal UnityEventBase Copy()
        {
            var copy = (UnityEventBase)MemberwiseClone();
            copy.listeners = new List<Delegate>(listeners);
            return copy;
        }

        List<Delegate> listeners = new List<Delegate>();

        protected void Add(Delegate d) => listeners.Add(d);

        public void RemoveAllListeners() => listeners.Clear();

        /// <summary>A listener that throws is reported and ends only that call.</summary>
        protected void Call(Action<Delegate> invoke)
        {
            foreach (Delegate d in listeners.ToArray())
            {
                try { invoke(d); }
                catch (Exception e) { FrameLoop.Report(e); }
            }
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        public void Invoke() => Call(d => ((UnityAction)d)());
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void Invoke(T0 arg0) => Call(d => ((UnityAction<T0>)d)(arg0));
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Outline : Behaviour
    {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class InputField : Selectable
    {
        Graphic m_Placeholder;

        public string text { get; set; } = "";

        /// <summary>The Text of child 0, as in the engine's default InputField.</summary>
        public Graphic placeholder
        {
            get => m_Placeholder ??= transform.GetChild(0).GetComponent<Text>();
            set => m_Placeholder = value;
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
            public string text { get; set; }
        }

        public class DropdownEvent : UnityEvent<int> { }

        Text m_CaptionText;
        int m_Value;

        /// <summary>
        /// Setting the list here leaves the caption as it was; Unity's setter refreshes the shown
        /// option.
        /// </summary>
        public List<OptionData> options { get; set; } = new List<OptionData>();
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        /// <summary>The Text of child 0, as in the engine's default Dropdown.</summary>
        public Text captionText
        {
            get => m_CaptionText ??= transform.GetChild(0).GetComponent<Text>();
            set => m_CaptionText = value;
        }

        /// <summary>Setting a different value shows that option and fires onValueChanged.</summary>
        public int value
        {
            get => m_Value;
            set
            {
                // Unlike Unity, the value is not clamped into the options: an out-of-range value
                // is stored and still fires onValueChanged, with the caption unchanged.
                if (value == m_Value) return;
                m_Value = value;
                if (value >= 0 && value < options.Count) captionText.text = options[value].text;
                onValueChanged.Invoke(value);
            }
        }
    }
}
