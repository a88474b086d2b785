/*
 * Declares a timer that adds nothing to BaseTimer beyond calling its parameterless constructor.
 */
using DeviceManagerSDKWrap;

namespace SelsaRio.Timers
{
    class ImageProcessorTemperatureTimer : BaseTimer
    {
        public ImageProcessorTemperatureTimer()
            : base()
        {
        }
    }
}
