// A stand-in for the Unity engine: the UI parts the scripts write (Text, Slider), the TextMesh Pro
// parts (text, dropdown, input field and its validator) and UnityEngine.Events.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        float max = 1f;
        float current;

        public float maxValue { get { return max; } set { max = value; current = Mathf.Clamp(current, 0f, max); } }

        public float value { get { return current; } set { current = Mathf.Clamp(value, 0f, max); } }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace TMPro
{
    using UnityEngine;

    public class TextMeshProUGUI : Behaviour
    {
        public string text = "";
    }

    public class TMP_Dropdown : Behaviour
    {
        public int value;
    }

    public abstract class TMP_InputValidator
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }

    public class TMP_InputField : Behaviour
    {
        public string text = "";
        int caretPosition;
        public TMP_InputValidator inputValidator;

        /// <summary>The host's part: one typed character, passed through the validator when there is one.</summary>
        public void Type(char ch)
        {
            if (inputValidator != null)
            {
                inputValidator.Validate(ref text, ref caretPosition, ch);
                return;
            }
            text = text.Insert(caretPosition, ch.ToString());
            caretPosition++;
        }
    }
}
