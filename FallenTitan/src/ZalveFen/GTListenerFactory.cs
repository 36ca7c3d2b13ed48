namespace ZalveFen
{
    /// <summary>
    /// Keeps the listener of the scene being played. Its loading is over (Is_Load_End) once the
    /// scene sends SceneLoadEnd, or once FTCharacterManager has loaded the scene's first batch of
    /// monsters and calls SendSceneRead; until then jump and crash points do not fire.
    /// </summary>
    public class GTListenerFactory
    {
        public class SceneListener
        {
            public bool Is_Load_End = false;
        }

        private static GTListenerFactory s_Instance;

        public SceneListener m_current_listener = new SceneListener();
        public bool isMonsterReady = false;

        private GTListenerFactory()
        {
            ClientEvent.singleton().registerEvent(EventId.SceneLoadEnd, OnSceneLoadEnd);
        }

        public static GTListenerFactory GetInstance()
        {
            if (s_Instance == null)
            {
                s_Instance = new GTListenerFactory();
            }
            return s_Instance;
        }

        public void SendSceneRead()
        {
            m_current_listener.Is_Load_End = true;
        }

        private void OnSceneLoadEnd(EventId eve, EventBase eveData)
        {
            m_current_listener.Is_Load_End = true;
        }
    }
}
