/*
 * Gathers the control application's shared settings as public static fields on one class. They
 * cover connection type names and the default port, lens and lamp aperture step codes, warning
 * limits, refresh periods, scale factors, power and input codes, interface and tab names, signal
 * status labels, the configuration file extension and the image range. Nothing is computed here;
 * each value comes from its field initializer when the class is first used.
 */
namespace DeviceManagerSDKWrap
{
    public class Constants
    {
        /// <summary>
        /// The class holds no instance state, so creating an object gives access to nothing the
        /// static fields do not already offer.
        /// </summary>
        public Constants()
        {
        }

        /// <summary>
        /// These fields are static but neither readonly nor const, so an assignment anywhere in the
        /// process changes the value for every reader.
        /// </summary>
        public static string TYPE_SERIAL = "SERIAL";
        public static string TYPE_ETHERNET = "ETHERNET";
        public static double ScaleFactor = 10;
        public static string TYPE_CANCEL = "CANCEL";
        public static int DEFAULT_PORT = 3002;
        public static string WRONG_PORT = "Not";
        public static int LENS_STOP = 0;
        public static int LENS_INCREASE = 2;
        public static int LENS_DECREASE = 3;
        /// <summary>
        /// Unlike the int lens codes above, these two are declared uint while holding the same
        /// values 2 and 3.
        /// </summary>
        public static uint LENS_LEFT = 2;
        public static uint LENS_RIGHT = 3;
        public static int LAMP_APERTURE_STOP = 0;
        public static int LAMP_APERTURE_INCREASE = 2;
        public static int LAMP_APERTURE_DECREASE = 3;
        public static int LAMP_HOURS_WARNING_LIMIT = 90;
        public static int TEMPERATURE_WARNING_LIMIT = 45;
        public static int TEMPERATURE_CRITICAL_LIMIT = 50;
        public static int AUTO_REFRESH_PERIOD = 300;
        public static int AUTO_REFRESH_MIN_SERIAL_PERIOD = 60;
        public static int NO_CONVERSION_FACTOR = 1;
        public static int COLOR_XY_CONVERSION_FACTOR = 1000;
        public static int BRIGHTNESS_CONVERSION_FACTOR = 10;
        public static int CONTRAST_CONVERSION_FACTOR = 10;
        public static int GAMMA_CONVERSION_FACTOR = 100;
        public static int OFFSET_BAR_FACTOR = 100;
        public static int COMMUNICATION_NUMBER_ERROR = -1;
        public static int POWER_OFF = 0;
        public static int POWER_ON = 1;
        public static int POWER_UP = 11;
        public static int POWER_DOWN = 10;
        public static int MONITOR_POWER_DELAY = 5;
        public static int INPUT_SIGNAL_BNC = 1;
        public static int INPUT_SIGNAL_DVI = 2;
        public static int INPUT_SIGNAL_COMPONENT = 3;
        public static int INPUT_SIGNAL_SVID = 4;

        public static string INTERFACE_MENU = "MENU";
        public static string INTERFACE_CONTROL = "CONTROL";
        public static string INTERFACE_PIP = "PIP";
        public static string INTERFACE_IMAGE = "IMAGE";
        public static string INTERFACE_LAMP = "LAMP";
        public static string INTERFACE_COLOR = "COLOR";
        public static string INTERFACE_STATUS = "STATUS";
        public static string INTERFACE_LENS = "LENS";

        public static int TAB_CONTROL = 0;
        public static int TAB_IMAGE = 1;
        public static int TAB_COLOR = 2;
        public static int TAB_LAMP = 3;
        public static int TAB_PIP = 4;
        public static int TAB_STATUS = 5;

        /// <summary>
        /// The main and PIP good-signal labels hold the same text, so a string comparison cannot
        /// tell them apart.
        /// </summary>
        public static string MAIN_SOURCE_OK = "Source OK";
        public static string MAIN_SOURCE_GOOD = "Good Signal";
        public static string PIP_SOURCE_OK = "PIP Source OK";
        public static string PIP_SOURCE_GOOD = "Good Signal";

        public static string CONFIG_EXT = "cpt";
        public static int MIN_IMAGE_RANGE = 0;
        public static int MAX_IMAGE_RANGE = 100;
    }
}
