// Stand-in for the Bolt visual-scripting runtime (namespaces Ludiq and Bolt), which can't be had
// here: the shell that runs a generated graph, its event bus and the graph's base class, with only
// the members that src/Ludiq/Bolt/Generated/SequenceEditor.cs and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Ludiq
{
    /// <summary>Marks a graph variable that an inspector shows.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class InspectableAttribute : Attribute { }
}

namespace Bolt
{
    public static class UnityEvents
    {
        public const string Update = "Update";
        public const string UnityEvent = "UnityEvent";
    }

    public struct EmptyEventArgs { }

    /// <summary>An event's name and the object it belongs to; equal hooks share their handlers.</summary>
    public readonly record struct EventHook(string name, object target);

    public static class EventBus
    {
        static readonly Dictionary<EventHook, List<Delegate>> handlers = new Dictionary<EventHook, List<Delegate>>();

        public static void Add<TArgs>(EventHook hook, Action<TArgs> handler)
        {
            if (!handlers.TryGetValue(hook, out List<Delegate> list)) handlers[hook] = list = new List<Delegate>();
            list.Add(handler);
        }

        public static void Remove<TArgs>(EventHook hook, Action<TArgs> handler)
        {
            if (handlers.TryGetValue(hook, out List<Delegate> list)) list.Remove(handler);
        }

        /// <summary>Calls every handler added under the hook.</summary>
        public static void Trigger<TArgs>(EventHook hook, TArgs args)
        {
            if (handlers.TryGetValue(hook, out List<Delegate> list))
                foreach (Action<TArgs> handler in list.ToArray()) handler(args);
        }
    }

    /// <summary>The shell on a game object that runs the graph the host hands it.</summary>
    public class BoltComponent : MonoBehaviour
    {
        public GeneratedComponent graph;

        void OnEnable()
        {
            graph.Bind();
            graph.ActivateImplementation();
        }

        void Update() => EventBus.Trigger(new EventHook(UnityEvents.Update, this), new EmptyEventArgs());

        void OnDisable() => graph.DeactivateImplementation();

        /// <summary>A named event, such as the one a button's click sends.</summary>
        public void TriggerUnityEvent(string name) => EventBus.Trigger(new EventHook(UnityEvents.UnityEvent, this), name);
    }

    /// <summary>
    /// A graph compiled to C#. Its variables are kept by GUID: those the graph declares with a value
    /// start with it (the host puts them in variables), the others start empty.
    /// </summary>
    public abstract class GeneratedComponent
    {
        public readonly Dictionary<string, object> variables = new Dictionary<string, object>();
        readonly Dictionary<int, string> members = new Dictionary<int, string>();
        readonly HashSet<int> inactive = new HashSet<int>();

        protected GeneratedComponent(BoltComponent shell) => this.shell = shell;

        public BoltComponent shell { get; }

        public virtual void Bind() => members.Clear();

        protected void BindMember(string guid, int member) => members[member] = guid;

        protected T BindVariable<T>(string guid)
        {
            if (!variables.TryGetValue(guid, out object value))
                variables[guid] = value = typeof(T) == typeof(string) ? "" : Activator.CreateInstance<T>();
            return (T) value;
        }

        protected internal virtual void ActivateImplementation() { }
        protected internal virtual void DeactivateImplementation() { }

        public virtual object Get(int member) => variables[members[member]];
        public virtual void Set(int member, object value) => variables[members[member]] = value;
        public virtual object Invoke(int member, params object[] args) => throw new NotSupportedException($"member {member} is not a method");
        public virtual bool IsActive(int member) => !inactive.Contains(member);

        public virtual void SetActive(int member, bool active)
        {
            if (active) inactive.Remove(member);
            else inactive.Add(member);
        }
    }
}
