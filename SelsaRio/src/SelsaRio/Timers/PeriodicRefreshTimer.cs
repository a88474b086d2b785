/// <summary>
/// This is a class is a sub-class of the BaseTimer() class. The class implements an 
/// user-defined tasks that periodcially refreshes the data.
/// </summary>
namespace SelsaRio.Timers
{
    /// <summary>
    /// Adds no behaviour of its own. The refresh work, interval and start and stop all come from
    /// BaseTimer and the handler passed to it.
    /// </summary>
    internal class PeriodicRefreshTimer : BaseTimer
    {
        #region Constructor

        /// <summary>
        /// Constructor that loads a custom class that inherits from TimerEventHandler.
        /// </summary>
        /// <param name="handler">The custom class that inherits the method of Invoke to 
        /// perform.</param>
        public PeriodicRefreshTimer(TimerEventHandler handler)
            : base(handler)
        {}
        #endregion
    }
}
