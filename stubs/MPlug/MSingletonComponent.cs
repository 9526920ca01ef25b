// Stands in for MPlug's MSingletonComponent: one instance per type, set by Awake or found in the scene when asked earlier.
namespace MPlug
{
    public class MSingletonComponent<T> : MComponent where T : MSingletonComponent<T>
    {
        private static T m_Instance;

        public static T Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType<T>();
                }
                return m_Instance;
            }
        }

        protected virtual void Awake()
        {
            m_Instance = (T)this;
        }

        protected virtual void OnDestroy()
        {
            if (m_Instance == this)
            {
                m_Instance = null;
            }
        }
    }
}
