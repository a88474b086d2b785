/*
 * Groups the serial commands of one refresh: Data.Image takes a toggle from its image interface,
 * enables it before its reads and disposes it after them, and the commands sent in between go to
 * the projector as one group. A toggle ends only the group it began itself. An image interface
 * with no native interface behind it (the program's fakes) gives a toggle that groups nothing.
 */
using System;

namespace DeviceManagerSDKWrap
{
    public abstract unsafe partial class ImageInterfaceWrap
    {
        /***
         * Gets a toggle that groups the serial commands sent to this interface while it is enabled
         * @return The toggle, not yet enabled
         ***/
        public virtual GroupableCommandsToggle groupableCommandsToggle()
        {
            return new GroupableCommandsToggle(null);
        }
    }

    public unsafe class GroupableCommandsToggle
    {
        private ImageInterface* m_pUnman;
        private bool m_enabled = false;

        internal GroupableCommandsToggle(ImageInterface* imageInterface)
        {
            m_pUnman = imageInterface;
        }

        /***
         * Starts sending the interface's commands as one group
         ***/
        public void enable()
        {
            if (m_pUnman != null && !m_enabled)
            {
                NativeMethods.GroupableCommandsToggleEnable(m_pUnman);
                m_enabled = true;
            }
        }

        /***
         * Ends the group this toggle began, sending its commands
         ***/
        public void dispose()
        {
            if (m_enabled)
            {
                NativeMethods.GroupableCommandsToggleDispose(m_pUnman);
                m_enabled = false;
            }
        }
    }
}
