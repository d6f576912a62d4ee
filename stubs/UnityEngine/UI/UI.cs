// Stand-in for Unity's UI (Unity is not rebuilt): the widgets hold the values the scripts set.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Slider : Behaviour
    {
        float current, min, max = 1;

        public float minValue
        {
            get { return min; }
            set { min = value; this.value = current; }
        }

        public float maxValue
        {
            get { return max; }
            set { max = value; this.value = current; }
        }

        public float value
        {
            get { return current; }
            set { current = Math.Clamp(value, min, max); }
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
