/*
 * Polls a path on a timer until it can be opened exclusively, then passes it once to the export
 * form's Dispatch with code 70. Ticks start at 1000 ms and repeat every 700 ms. A tick that finds
 * the path locked, or finds a directory, counts toward the limit, and reaching the limit disposes
 * the timer.
 */
using System.Threading;
using System.IO;

namespace Interop
{
    internal sealed class FileLockPoller
    {
        private int tickCount;
        private int maxTicks;
        private string filePath;
        private DicomExportForm exportForm;
        private Timer timer;

        public FileLockPoller(int tickLimit, string sPath, DicomExportForm oDI)
        {
            tickCount = 0;
            maxTicks = tickLimit;
            filePath = sPath;
            exportForm = oDI;
            TimerCallback tcb = OnPollTick;
            timer = new Timer(tcb, null, 1000, 700);
        }

        public void OnPollTick(object stateInfo)
        {
            if (!Directory.Exists(filePath))
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                System.DateTime oDT = System.DateTime.Now;
                System.TimeSpan ts = oDT.Subtract(fileInfo.LastWriteTime);
                // A write within the last 700 ms cancels this tick's increment, so files still
                // being written get more polls; with a limit of 10 and no recent writes, the tenth
                // tick stops polling at 7300 ms.
                if (ts.TotalMilliseconds < 700) tickCount--;
                if (!IsFileLocked(fileInfo))
                {
                    timer.Dispose();
                    exportForm.Dispatch(70, new string[] { filePath });
                    return;
                }
            }
            tickCount += 1;
            if (tickCount == maxTicks)
            {
                timer.Dispose();
            }
        }

        internal static bool IsFileLocked(System.IO.FileInfo file)
        {
            System.IO.FileStream stream = null;
            try
            {
                // Only an IOException counts as locked; the finally closes a successful open so
                // the probe itself does not keep the file held.
                stream = file.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            }
            catch (System.IO.IOException)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return false;
        }
    }
}
