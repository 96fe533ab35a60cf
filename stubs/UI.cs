// Stand-ins for Unity's UI parts that the scripts touch: Button, Image and EventTrigger. The host
// wires their callbacks as a scene file would.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners) call();
        }
    }
}

namespace UnityEngine.UI
{
    public sealed class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEngine.Events.UnityEvent onClick { get; } = new UnityEngine.Events.UnityEvent();
    }

    public sealed class Image : Behaviour
    {
        public Color color = Color.white;
    }
}

namespace UnityEngine.EventSystems
{
    public sealed class EventTrigger : Behaviour
    {
        public UnityEngine.Events.UnityEvent pointerDown { get; } = new UnityEngine.Events.UnityEvent();
        public UnityEngine.Events.UnityEvent pointerUp { get; } = new UnityEngine.Events.UnityEvent();
    }
}
