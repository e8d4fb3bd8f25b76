/*
 * Stand-in for Unity's UI components (UnityEngine.UI; not Unity itself): Text, Image, Slider and
 * Button keep their values; a Text's new text, an Image's sprite and an Image shown or hidden are
 * printed. Nothing is drawn.
 */
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        [SerializeField] string _text = "";

        public string text
        {
            get { return _text; }
            set
            {
                if (value != _text)
                    Engine.Show(name + " text \"" + value + "\"");
                _text = value;
            }
        }
    }

    public class Image : Behaviour
    {
        [SerializeField] Sprite _sprite;
        public Material material;
        public Color color;

        internal override string Shows { get { return "image"; } }

        public Sprite sprite
        {
            get { return _sprite; }
            set
            {
                _sprite = value;
                Engine.Show(name + " sprite " + value);
            }
        }
    }

    /// <summary>The value stays between 0 and maxValue.</summary>
    public class Slider : Behaviour
    {
        [SerializeField] float _value;
        [SerializeField] float _maxValue = 1f;

        public float maxValue { get { return _maxValue; } set { _maxValue = value; this.value = _value; } }

        public float value
        {
            get { return _value; }
            set { _value = value < 0 ? 0 : value > _maxValue ? _maxValue : value; }
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
