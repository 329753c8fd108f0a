using System.IO;
using System.Threading;

namespace Interop {
    public sealed class FileWaiter {
        /// <summary>
        /// Retries exclusive read opening every 50 ms until it succeeds. timeoutMilliseconds is a
        /// time budget: 200 allows the attempt while j*50 &lt; 200, so about five
        /// tries before false.
        /// </summary>
        public static bool WaitUntilReadable(string path, uint timeoutMilliseconds) {
            uint j = 0u;
            while (true) {
                FileStream stream;
                try {
                    // FileShare.None makes the open fail while any other handle is open on the
                    // file.
                    stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None);
                    stream.Close();
                } catch {
                    Thread.Sleep(50);
                    if (j * 50u < timeoutMilliseconds) {
                        j++;
                        continue;
                    } else return false;
                }
                break;
            }
            return true;
        }
    }
}
