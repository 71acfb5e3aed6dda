// Stand-in for the Unity engine's events: listeners added at run time, called in the order added.
// It is not the engine; it holds only what the game's scripts use, so they can build and run here.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
    }

    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> m_listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            m_listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in m_listeners.ToArray())
            {
                call();
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> m_listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            m_listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in m_listeners.ToArray())
            {
                call(arg0);
            }
        }
    }
}
