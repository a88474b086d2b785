/*
 * Implements the status interface without a device by returning fixed counters, hours,
 * temperatures, and model and software strings, with empty text for sync, sample rate, lamp driver
 * and errors. Only getAllTemperatures varies, alternating between two list lengths on successive
 * calls through a static counter shared by all instances.
 */
using System.Collections.Generic;
using DeviceManagerSDKWrap;

namespace SelsaRio
{
class FakeStatusInterfaceWrapImpl : StatusInterfaceWrap
{
    
    /// <summary>
    /// Counts getAllTemperatures calls across every instance; its parity picks the list length.
    /// </summary>
    private static int iii = 0;
    public override int  getLampCounter ()
    {
        return 100;
    }

    public override List<int> getLampHours()
    {
        // Two lamp-hour entries: 200, then 300.
        return new List<int>{ 200, 300 };
    }

    public override int  getProjectorHours ()
    {
        return 1001;
    }

    public override int getImageProcessorTemperature()
    {
        return 206;
    }

    public override int getPanelDriverTemperature()
    {
        return 205;
    }

    public override int getBackplaneTemperature()
    {
        return 204;
    }

    public override int getPostProcessingTemperature()
    {
        return 203;
    }

    public override int getTwistFPGATemperature()
    {
        return 201;
    }

    /// <summary>
    /// Clears and refills the lists the caller passes, so both must be non-null. The first call
    /// (counter 0, even) yields 30 entries, the next yields 10, and so on; each description is the
    /// index as text, and each temperature equals that index.
    /// </summary>
    public override bool getAllTemperatures(List<string> temperatureDescriptions, List<int> temperatures)
    {
        temperatureDescriptions.Clear();
        temperatures.Clear();

        if (iii % 2 == 1)
        {
            for (int ii = 0; ii < 10; ii++)
            {
                temperatureDescriptions.Add(ii.ToString());
                temperatures.Add(ii);
            }
        }
        else
        {
            for (int ii = 0; ii < 30; ii++)
            {
                temperatureDescriptions.Add(ii.ToString());
                temperatures.Add(ii);
            }
        }
        iii++;

        return true;
    }

    public override string getSoftware()
    {
        return "Software G";
    }

    public override string getModel()
    {
        return "Mode T";
    }

    public override List<int> getNativeResolution()
    {
        return new List<int>{ 100 };
    }

    public override string getSampleRate()
    {
        return "";
    }

    public override string getSyncType()
    {
        return "";
    }

    public override int getLampIntakeTemperature()
    {
        return 100;
    }

    public override int getLampExhaustTemperature()
    {
        return 101;
    }

    public override int getDMDHeatsinkTemperature()
    {
        return 102;
    }

    public override string getLampDriver()
    {
        return "";
    }

    public override string getSync()
    {
        return "";
    }

    public override int getLampOvertempIndicator()
    {
        return 0;
    }

    /// <summary>
    /// errorLevel is left unchanged, so the caller keeps whatever value it passed in.
    /// </summary>
    public override string getErrorStatus(ref ErrorStatusEnum errorLevel)
    {
        return "";
    }
}

}
