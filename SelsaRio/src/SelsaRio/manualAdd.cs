/*
 * The code half of ManualAdd that manualAdd.Designer.cs does not hold: the handler that receives
 * the devices a manual search finds.
 */
namespace SelsaRio
{
    public partial class ManualAdd
    {
        /// <summary>
        /// Set by the constructor and queued with the found devices when a search finishes.
        /// </summary>
        private Forms.ControlEventManager.AddDevicesEvent.addDevicesHandlerDelegate m_addDeviceHandler;
    }
}
