/*
 * The control interface of one projector over the SDK's native ControlInterface: each member
 * calls the native function for it (see Module1's Control region). The parameterless getters ask
 * for the live value; the power status is the raw power code, which moves through 11 or 10 to 1
 * or 0 while the projector powers on or off.
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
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
            return Module1.ControlGetInputSignal(m_pUnman, toSave);
        }

        public override List<String> getInputSignalList()
        {
            BufferHandle list;
            return Module1.FromNativeWStringList(Module1.ControlGetInputSignalList(m_pUnman, &list));
        }

        public override void setInputSignal(uint inputSignal)
        {
            Module1.ControlSetInputSignal(m_pUnman, inputSignal);
        }

        public override String getSignalStatus()
        {
            BufferHandle status;
            return Module1.FromNativeWString(Module1.ControlGetSignalStatus(m_pUnman, &status));
        }

        public override String getOptionalInputSignalDescription(uint input)
        {
            BufferHandle description;
            return Module1.FromNativeWString(Module1.ControlGetOptionalInputSignalDescription(m_pUnman, &description, input));
        }

        public override int getShutter()
        {
            return getShutter(false);
        }

        public override int getShutter(bool toSave)
        {
            return Module1.ControlGetShutter(m_pUnman, toSave);
        }

        public override void setShutter(uint shutter)
        {
            Module1.ControlSetShutter(m_pUnman, shutter);
        }

        public override int getPower()
        {
            return getPower(false);
        }

        public override int getPower(bool toSave)
        {
            return Module1.ControlGetPower(m_pUnman, toSave);
        }

        public override void setPower(uint power)
        {
            Module1.ControlSetPower(m_pUnman, power);
        }

        public override bool requestAutoSetup()
        {
            return Module1.ControlRequestAutoSetup(m_pUnman);
        }

        public override int isAutoSetupEnabled()
        {
            return Module1.ControlIsAutoSetupEnabled(m_pUnman);
        }

        public override void setFactoryDefault(uint factoryDefault)
        {
            Module1.ControlSetFactoryDefault(m_pUnman, factoryDefault);
        }

        public override PowerStatusEnum PowerStatus
        {
            get { return (PowerStatusEnum)Module1.ControlGetPowerStatus(m_pUnman); }
        }
    }
}
