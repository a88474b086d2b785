/*
 * The control interface of one projector over the SDK's native ControlInterface: each member calls
 * the native function for it (see NativeMethods's Control region). The parameterless getters ask
 * for the live value; the power status is the raw power code, which moves through 11 or 10 to 1 or
 * 0 while the projector powers on or off.
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    /// <summary>
    /// Passes its stored pointer to NativeMethods in every member, and turns native strings and
    /// string lists into managed ones where a member returns text.
    /// </summary>
    public unsafe class ControlInterfaceWrapImpl : ControlInterfaceWrap
    {
        private ControlInterface* m_pUnman;

        internal ControlInterfaceWrapImpl(ControlInterface* controlInterface)
        {
            m_pUnman = controlInterface;
        }

        public override int getInputSignal()
        {
            return getInputSignal(false);
        }

        public override int getInputSignal(bool toSave)
        {
            return NativeMethods.ControlGetInputSignal(m_pUnman, toSave);
        }

        public override List<String> getInputSignalList()
        {
            BufferHandle list;
            // Position i in the returned list names input i + 1, so the names of inputs 1 and 2
            // are at 0 and 1.
            return NativeMethods.FromNativeWStringList(NativeMethods.ControlGetInputSignalList(m_pUnman, &list));
        }

        public override void setInputSignal(uint inputSignal)
        {
            // This takes uint while getInputSignal returns int, so an InputSignals value needs a
            // cast either way. For example, (uint)InputSignals.eInput_DVI is 2.
            NativeMethods.ControlSetInputSignal(m_pUnman, inputSignal);
        }

        public override String getSignalStatus()
        {
            BufferHandle status;
            return NativeMethods.FromNativeWString(NativeMethods.ControlGetSignalStatus(m_pUnman, &status));
        }

        public override String getOptionalInputSignalDescription(uint input)
        {
            BufferHandle description;
            // The input number comes after the buffer handle in the native argument order.
            return NativeMethods.FromNativeWString(NativeMethods.ControlGetOptionalInputSignalDescription(m_pUnman, &description, input));
        }

        public override int getShutter()
        {
            return getShutter(false);
        }

        public override int getShutter(bool toSave)
        {
            return NativeMethods.ControlGetShutter(m_pUnman, toSave);
        }

        public override void setShutter(uint shutter)
        {
            NativeMethods.ControlSetShutter(m_pUnman, shutter);
        }

        public override int getPower()
        {
            return getPower(false);
        }

        public override int getPower(bool toSave)
        {
            // Reads power through its own native call, separate from the one behind PowerStatus;
            // only this one takes the toSave flag.
            return NativeMethods.ControlGetPower(m_pUnman, toSave);
        }

        public override void setPower(uint power)
        {
            NativeMethods.ControlSetPower(m_pUnman, power);
        }

        public override bool requestAutoSetup()
        {
            return NativeMethods.ControlRequestAutoSetup(m_pUnman);
        }

        public override int isAutoSetupEnabled()
        {
            // Returns a raw int, to be compared with ToggleSettings values (1 on, 0 off).
            return NativeMethods.ControlIsAutoSetupEnabled(m_pUnman);
        }

        public override void setFactoryDefault(uint factoryDefault)
        {
            NativeMethods.ControlSetFactoryDefault(m_pUnman, factoryDefault);
        }

        public override PowerStatusEnum PowerStatus
        {
            // The cast does not check the value. A code outside PowerStatusEnum, such as 5, comes
            // back as an unnamed enum value, not an exception.
            get { return (PowerStatusEnum)NativeMethods.ControlGetPowerStatus(m_pUnman); }
        }
    }
}
