using System.Windows.Threading;

namespace DraviTec
{
    /// <summary>
    /// Lets the dispatcher of the calling thread run what is queued before returning, so a wait
    /// on the UI thread still sees bindings and handlers update.
    /// </summary>
    public static class DispatcherHelper
    {
        public static void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            // Queued below every input and render item, so the frame ends once those have run.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrame), frame);
            Dispatcher.PushFrame(frame);
        }

        private static object ExitFrame(object f)
        {
            ((DispatcherFrame)f).Continue = false;
            return null;
        }
    }
}
