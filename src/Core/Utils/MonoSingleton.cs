using UnityEngine;

namespace Core.Utils
{
    /// <summary>
    /// One live instance per type. Instance makes a GameObject named after the type when none is live, and is set
    /// before Init runs, so Init may reach Instance.
    /// </summary>
    public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        private static T m_instance;

        public static T Instance
        {
            get
            {
                if (!m_instance)
                {
                    new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return m_instance;
            }
        }

        protected abstract void Init();

        private void Awake()
        {
            if (!m_instance)
            {
                m_instance = (T)this;
                Init();
            }
        }
    }
}
