using System.Threading;
using System.Windows;
using EllaRia;

namespace DraviTec
{
    public partial class App : Application
    {
        /// <summary>
        /// The scanner SDK of the whole program; it exists before any window opens.
        /// </summary>
        public static LSR_SDK mylsrSdk = new LSR_SDK();
        /// <summary>
        /// Holds the mutex of the shared-memory task link while it is read or written.
        /// </summary>
        public static Mutex mutexMMF;
    }
}
