// Stand-in for Unity's UI (UnityEngine.UI) and events (UnityEngine.Events): the values the scripts
// read and write, and the events the host fires when the player clicks, picks or slides.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    /// <summary>Calls each listener in turn; an error is printed and the rest still run.</summary>
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners)
            {
                try
                {
                    call();
                }
                catch (Exception e)
                {
                    Engine.Log(e);
                }
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public struct ColorBlock
    {
        public Color pressedColor;
    }

    public class Button : Behaviour
    {
        public ColorBlock colors;
        public UnityEvent onClick = new UnityEvent();
    }

    /// <summary>A value set from code fires no event; the host fires onValueChanged for a player's slide.</summary>
    public class Scrollbar : Behaviour
    {
        public float value;
        public UnityEvent onValueChanged = new UnityEvent();
    }
}

namespace UnityEngine.UIElements
{
    /// <summary>Unity's UI toolkit root; only here so that the namespace the scripts name exists.</summary>
    public class VisualElement
    {
    }
}
