// Stand-in for UnityEngine.UI: the Text and Button that the scripts set; changes are printed.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown = string.Empty;

        public string text
        {
            get { return shown; }
            set
            {
                // Unlike Unity, a changed text is also printed to the screen log.
                if (shown != value)
                {
                    shown = value;
                    Host.Print(name + " text \"" + value + "\"");
                }
            }
        }

        public override string ToString()
        {
            return "Text \"" + shown + "\"";
        }
    }

    public class Button : Component
    {
        bool open = true;

        public bool interactable
        {
            get { return open; }
            set
            {
                if (open != value)
                {
                    open = value;
                    Host.Print(name + (value ? " interactable" : " not interactable"));
                }
            }
        }

        public override string ToString()
        {
            return open ? "Button interactable" : "Button not interactable";
        }
    }
}
