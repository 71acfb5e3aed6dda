using UnityEngine;

namespace Core.Utils
{
    /// <summary>
    /// Base for the game's behaviours. OnReEnable runs when the object is enabled again after its first enable.
    /// </summary>
    public class BaseBehaviour : MonoBehaviour
    {
        private bool m_enabledBefore = false;

        protected virtual void Awake()
        {
        }

        protected virtual void Start()
        {
        }

        protected virtual void Update()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnReEnable()
        {
        }

        private void OnEnable()
        {
            if (m_enabledBefore)
            {
                OnReEnable();
            }
            m_enabledBefore = true;
        }
    }
}
