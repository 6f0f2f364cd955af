// Stand-in for Unity's UI package (UnityEngine.UI) and for the one type each of UnityEngine.Events and
// UnityEngine.EventSystems that it needs: only what the scripts in src/ and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    /// <summary>What the scene joins to a button's click.</summary>
    public class UnityEvent
    {
        readonly List<Action> calls = new List<Action>();

        public void AddListener(Action call) => calls.Add(call);
        public void Invoke() => calls.ForEach(call => call());
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>What takes a pointer's click.</summary>
    public interface IPointerClickHandler
    {
        void OnPointerClick();
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour, EventSystems.IPointerClickHandler
    {
        public bool interactable { get; set; } = true;
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();

        /// <summary>Does nothing while the button is not interactable or not active.</summary>
        public void OnPointerClick()
        {
            if (interactable && enabled && gameObject.activeInHierarchy) onClick.Invoke();
        }
    }

    public class Toggle : MonoBehaviour
    {
        ToggleGroup toggleGroup;
        bool on;

        public ToggleGroup group
        {
            get => toggleGroup;
            set
            {
                toggleGroup = value;
                value.toggles.Add(this);
            }
        }

        /// <summary>Switching a toggle on switches the others of its group off.</summary>
        public bool isOn
        {
            get => on;
            set
            {
                on = value;
                if (value && group != null)
                    foreach (Toggle other in group.toggles.Where(t => t != this)) other.on = false;
            }
        }
    }

    public class ToggleGroup : MonoBehaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();

        public bool AnyTogglesOn() => ActiveToggles().Any();
        public IEnumerable<Toggle> ActiveToggles() => toggles.Where(t => t.isOn);
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
