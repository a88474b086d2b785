/*
 * Stands in for a device control interface without hardware. Input signal, shutter and power are
 * kept in fields that the setters write and the plain getters read back. Every other query,
 * including the toSave overloads and PowerStatus, returns a fixed value that ignores those fields.
 */
using System.Collections.Generic;
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    public class FakeControlInterface : ControlInterfaceWrap
    {
		/// <summary>
		/// Starts on DVI input with the shutter and power toggled on.
		/// </summary>
		private int m_inputSignal = (int)InputSignals.eInput_DVI;
        private int m_shutter = (int)ToggleSettings.eToggleValue_On;
        private int m_power = (int)ToggleSettings.eToggleValue_On;

        public FakeControlInterface()
        {
        }

		public override int getInputSignal()
		{
			return m_inputSignal;
		}

        public override List<string> getInputSignalList()
        {
			// Builds a new six-entry list on each call, so callers may change it without affecting
			// later calls.
			return new List<string> { "01-BNC", "02-DVI", "03-Composite", "04-S-Video", "05-slot empty", "06-slot empty" };
        }

		public override void setInputSignal(uint inputSignal)
		{
			// The uint is cast to int without a range check. In the default unchecked context,
			// values above int.MaxValue become negative.
			m_inputSignal = (int)inputSignal;
		}

		public override string getSignalStatus()
		{
			return "";
		}

        public override string getOptionalInputSignalDescription(uint input)
        {
            return "";
        }

        public override int getShutter()
        {
            return m_shutter;
        }

        public override void setShutter(uint shutter)
        {
            m_shutter = (int)shutter;
        }

        public override int getPower()
        {
            return m_power;
        }

        public override void setPower(uint power)
        {
            m_power = (int)power;
        }

        public override bool requestAutoSetup()
        {
            return false;
        }

        public override int isAutoSetupEnabled()
        {
            return (int)ToggleSettings.eToggleValue_Off;
        }

        /// <summary>
        /// These toSave overloads ignore the stored fields and always return RGBS input and toggles
        /// off.
        /// </summary>
        public override int getInputSignal(bool toSave)
        {
            return (int) InputSignals.eInput_RGBS;
        }

        public override void setFactoryDefault(uint factoryDefault)
        {
        }
        
        public override int getShutter(bool toSave)
        {
            return (int)ToggleSettings.eToggleValue_Off;
        }

        public override int getPower(bool toSave)
        {
            return (int)ToggleSettings.eToggleValue_Off;
        }

        /// <summary>
        /// Always reports powered on, whatever setPower last stored.
        /// </summary>
        override public PowerStatusEnum PowerStatus
		{
			get
			{
				return PowerStatusEnum.ePoweredOn;
			}
		}

    }
}
