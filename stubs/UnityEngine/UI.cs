// Stand-in for Unity's UI module (UnityEngine.UI, UnityEngine.Events): the button's click event, the
// text label, whose changes are written as effect lines, and the toggle.
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction calls;

        public void AddListener(UnityAction call)
        {
            calls += call;
        }

        public void Invoke()
        {
            calls?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public readonly UnityEvent onClick = new UnityEvent();
    }

    public class Text : Component
    {
        string value = "";

        public string text
        {
            get { return value; }
            set
            {
                if (value != this.value)
                    Engine.Effect(name, "text " + value);
                this.value = value;
            }
        }
    }

    public class Toggle : Component
    {
        public bool isOn;
    }
}
