/*
 * Runs a supplied handler every RefreshRate seconds on a System.Timers.Timer. A handler must be
 * given through the constructor or Handler before start, which builds a new timer and subscribes
 * to it. stop halts the timer and drops it, and a later start builds a fresh one. Elapsed fires on
 * a thread-pool thread, so UI work in the handler must be marshalled.
 */
using System.Timers;

/// <summary>
/// This class allows one to schedule a timer based event based on the refresh rate. The refresh
/// rate can be set through the following interface operation. This class can be made as a base
/// class.
/// </summary>

namespace SelsaRio.Timers
{
    public abstract class BaseTimer
    {
        #region Delegates
        public delegate void TimerEventHandler(object sender, ElapsedEventArgs e);
        #endregion

        #region Private Members
        /// <summary>
        /// Measured in seconds; the default of 10 becomes an interval of 10000 ms.
        /// </summary>
        private int m_refreshRate = 10;
        private Timer m_timer;
        private TimerEventHandler m_handler;
        #endregion

        #region Public Properties
        public int RefreshRate
        {
            get { return m_refreshRate; }
            set
            {
                m_refreshRate = value;
                if (m_timer != null)
                {
                    // Updates a running timer at once. Timer.Interval rejects values of zero or
                    // less with an ArgumentException.
                    m_timer.Interval = value * 1000;
                }
            }
        }

        public TimerEventHandler Handler
        {
            // The handler is bound only when start runs, so setting it later does not affect a
            // timer that is already running.
            set { m_handler = value; }
        }
        #endregion

        #region Constructor

        public BaseTimer()
        { }

        

        /// <summary>
        /// Constructor that loads a custom class that inherits from TimerEventHandler.
        /// </summary>
        /// <param name="handler">The custom class that inherits the method of Invoke to 
        /// perform.</param>
        public BaseTimer(TimerEventHandler handler)
            : this()
        {
            m_handler = handler;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Starts up the timer and performs the operations inherited or loaded onto the 
        /// TimerEventHandler.
        /// </summary>
        public void start()
        {
            // Calls must alternate with stop: a second start replaces m_timer without stopping the
            // previous timer.
            m_timer = new Timer();
            m_timer.Interval = m_refreshRate * 1000;
            // Throws if no handler has been set.
            m_timer.Elapsed += new ElapsedEventHandler(m_handler.Invoke);
            m_timer.Start();
        }

        /// <summary>
        /// Stops the running timer.
        /// </summary>
        public void stop()
        {
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer = null;
            }
        } 
        #endregion
    }
}
