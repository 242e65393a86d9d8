// Stand-in for TextMeshPro (TMPro): the text, dropdown and input field values the scripts use.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        public string text = "";
    }

    /// <summary>A value set from code fires no event; the host fires onValueChanged for a player's pick.</summary>
    public class TMP_Dropdown : Behaviour
    {
        public int value;
        public List<OptionData> options = new List<OptionData>();
        public UnityEvent onValueChanged = new UnityEvent();

        public class OptionData
        {
            public string text;

            public OptionData(string text) => this.text = text;
        }
    }

    public class TMP_InputField : Behaviour
    {
        public string text = "";
    }
}
