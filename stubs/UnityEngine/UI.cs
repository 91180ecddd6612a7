// Stand-in for the Unity engine (not Unity): the UI components the scripts call.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;

        /// <summary>The button's own graphic: the Image on its object.</summary>
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Scrollbar : MonoBehaviour
    {
        public float value;
    }

    public class Slider : MonoBehaviour
    {
        public float minValue = 0;
        public float maxValue = 1;
        float current;

        public float value
        {
            get { return current; }
            set { current = value < minValue ? minValue : value > maxValue ? maxValue : value; }
        }
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }
}
