namespace FallenTitan
{
    /// <summary>
    /// A clock FTServerTimer keeps for registerClockFun: it calls its function each time the given
    /// number of seconds of game time has gone by.
    /// </summary>
    public class timer
    {
        public onTimeFunction m_fun;
        private float m_second;
        private float m_time = 0f;

        public timer(int second, onTimeFunction fun)
        {
            m_second = second;
            m_fun = fun;
        }

        public void addtime(float interval)
        {
            m_time += interval;
            if (m_time < m_second)
            {
                return;
            }
            m_time -= m_second;
            if (m_fun != null)
            {
                m_fun();
            }
        }
    }
}
