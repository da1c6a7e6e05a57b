/*
 * A WinForms form that hosts one fingerprint engine control and adds it to its Controls. It wires
 * eight of the control's events to handler methods on the given connector, so sensor events run
 * connector code. The handlers are attached in the constructor and never detached here, so the
 * connector must already exist when the form is built.
 */
using System.Windows.Forms;
using AxZKFPEngXControl;

namespace ZkUSB_DeviceConnector
{
    public class ZkUSB_ConnectorFormObj : Form
    {
        public ZkUSB_ConnectorFormObj(ZkUSB_Connector connector)
        {
            ZkUSBBioDevice = new AxZKFPEngX();
            Controls.Add(ZkUSBBioDevice);

            ZkUSBBioDevice.OnEnroll += connector.CtrlBioUSB_OnEnroll;
            ZkUSBBioDevice.OnFeatureInfo += connector.CtrlBioUSB_OnFeatureInfo;
            ZkUSBBioDevice.OnImageReceived += connector.CtrlBioUSB_OnImageReceived;
            ZkUSBBioDevice.OnCapture += connector.CtrlBioUSB_OnCapture;
            ZkUSBBioDevice.OnCaptureToFile += connector.CtrlBioUSB_OnCaptureToFile;
            ZkUSBBioDevice.OnEnrollToFile += connector.CtrlBioUSB_OnEnrollToFile;
            ZkUSBBioDevice.OnFingerLeaving += connector.CtrlBioUSB_OnFingerLeaving;
            ZkUSBBioDevice.OnFingerTouching += connector.CtrlBioUSB_OnFingerTouching;
        }

        /// <summary>
        /// Get-only and set once in the constructor. It exposes the same control whose events were
        /// wired above.
        /// </summary>
        public AxZKFPEngX ZkUSBBioDevice { get; }
    }
}
