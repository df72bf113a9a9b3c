// Stand-in for the Unity engine, not Unity: the UI components, with what the scene wires to them.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;

        public override string ToString()
        {
            return $"Text \"{text}\" {color}";
        }
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
        public Color color = Color.white;

        public override string ToString()
        {
            return $"Image fill {fillAmount:0.##} {color}";
        }
    }

    public class Slider : Behaviour
    {
        public float value;
        // What the scene wires to a change of value.
        internal Action onValueChanged;

        public override string ToString()
        {
            return $"Slider {value:0.##}";
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        // What the scene wires to a click.
        internal Action onClick;

        public override string ToString()
        {
            return "Button" + (interactable ? "" : " not interactable");
        }
    }
}
