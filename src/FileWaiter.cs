using System.IO;
using System.Threading;

namespace Interop {
    public sealed class FileWaiter {
        /// <summary>
        /// Retries exclusive read opening every 50 ms until it succeeds. h is a time budget in
        /// milliseconds. For example h = 200 allows the attempt while j*50 &lt; 200, so about five
        /// tries before false.
        /// </summary>
        public static bool WaitUntilReadable(string e, uint h) {
            bool i = true;
            uint j = 0u;
            while (true) {
                FileStream a;
                try {
                    // FileShare.None makes the open fail while any other handle is open on the
                    // file.
                    a = File.Open(e, FileMode.Open, FileAccess.Read, FileShare.None);
                    a.Close();
                } catch {
                    Thread.Sleep(50);
                    if (j * 50u < h) {
                        j++;
                        continue;
                    } else return false;
                }
                break;
            }
            return i;
        }
    }
}
