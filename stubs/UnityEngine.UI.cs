// Stand-in for Unity's UI (UnityEngine.UI): the text, button and image members that the scripts use.
namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
