/*
 * A BaseTimer with an empty constructor that adds nothing of its own.
 */
using DeviceManagerSDKWrap.Data;
using DeviceManagerSDKWrap;

namespace SelsaRio.Timers
{
    class LampHoursTimer : BaseTimer
    {
        public LampHoursTimer()
        {
        }
    }
}
