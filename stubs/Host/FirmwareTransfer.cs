// Stand-in for the firmware transfer to the mouse over USB, which is not here: it reports the
// states a real transfer goes through and sends the image in blocks to no device.
using System;
using System.ComponentModel;

namespace Saitek.Devices.FirmwareUpdate.I3000
{
    public class FirmwareTransfer
    {
        private const int BlockSize = 64;

        private readonly byte[] m_image;

        public enum State
        {
            WaitingForSomeDevice,
            WaitingForDfuDevice,
            UpdatingFirmware,
            Finished,
            Error
        }

        public event ProgressChangedEventHandler ProgressChanged;

        public FirmwareTransfer(byte[] image)
        {
            m_image = image;
        }

        public ushort VendorID { get; set; }

        public ushort ProductID { get; set; }

        public string ErrorMessage { get; private set; }

        public void Start()
        {
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.ProgressChanged += (sender, e) => ProgressChanged?.Invoke(this, e);
            worker.DoWork += (sender, e) =>
            {
                if (m_image.Length == 0)
                {
                    ErrorMessage = "The firmware image is empty.";
                    worker.ReportProgress(0, State.Error);
                    return;
                }

                worker.ReportProgress(0, State.WaitingForSomeDevice);
                worker.ReportProgress(0, State.WaitingForDfuDevice);
                for (int sent = 0; sent < m_image.Length; sent += BlockSize)
                {
                    worker.ReportProgress(Math.Min(sent + BlockSize, m_image.Length) * 100 / m_image.Length, State.UpdatingFirmware);
                }
                worker.ReportProgress(100, State.Finished);
            };
            worker.RunWorkerAsync();
        }
    }
}
