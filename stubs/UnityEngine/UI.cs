/*
 * Stand-in for the engine's UI and events (UnityEngine.UI, UnityEngine.EventSystems,
 * UnityEngine.Events): the values the scripts set, and a Button whose click calls its listeners.
 * The host plays the event system: it sends a touch to the handlers of the object touched.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => listeners.ForEach(l => l());
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IEventSystemHandler { }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        float current;
        public float value { get => current; set => current = Mathf.Clamp01(value); }
    }

    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        float fill = 1;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class Button : Component, IPointerClickHandler
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
        public void OnPointerClick(PointerEventData eventData) => onClick.Invoke();
    }
}
