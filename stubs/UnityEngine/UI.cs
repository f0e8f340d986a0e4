// Stand-in for Unity's UI components (namespace UnityEngine.UI): the members the scripts call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        internal override string State() { return "\"" + text + "\""; }
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        internal override string State() { return (sprite?.name + " " + color).Trim(); }
    }

    public class Slider : Behaviour
    {
        /// <summary>
        /// Here value is a plain field; Unity clamps it and raises onValueChanged.
        /// </summary>
        public float value;
        internal override string State() { return "value " + value; }
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
        internal override string State() { return "isOn " + isOn; }
    }

    public class Button : Behaviour { }

    public class Dropdown : Behaviour
    {
        public int value;
        internal override string State() { return "value " + value; }
    }
}
