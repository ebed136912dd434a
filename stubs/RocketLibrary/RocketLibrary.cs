// Stand-in for XPOD_ROCKET_LIBRARY, the second generation's shared library, written from the calls in
// ScanWnd.Navigation.cs and ScanWnd.DataEntryState.cs: the data-entry state channel, the input surface
// types that the focus handlers test, the study-guide and web-upload states, and the scanned models.
using System.Collections.Generic;
using System.Windows.Controls;

namespace XPOD_ROCKET_LIBRARY
{
    /// <summary>
    /// The channel that tells the on-screen keyboard helper whether a data-entry field has the
    /// focus. No helper runs here, so nothing listens.
    /// </summary>
    public class InputEventChannelForever
    {
        public enum DataEntryState { Inactive, BetweenFields, Active }

        public void SetState(DataEntryState state, string channel)
        {
        }
    }

    /// <summary>
    /// A surface that shows one visual, its content; focus moving into or out of that visual
    /// raises the surface's GotFocus and LostFocus.
    /// </summary>
    public class UXWndSurfaceWin8 : ContentControl
    {
        public object Visual
        {
            get { return Content; }
        }
    }

    /// <summary>
    /// The presenter of a text box's text; the focus handlers only test for this type.
    /// </summary>
    public class TextBoxPresenter : ContentPresenter
    {
    }

    public static class STATIC_GUIDE
    {
        public static bool Is_Study_Guide_Opened;
        public static bool Is_Study_Guide_Step_6_Complete;
    }

    public static class UploadandOpenWeb
    {
        /// <summary>
        /// Starts at 1, so that the default (0) is neither page: the callers have a third branch for it.
        /// </summary>
        public enum B_WEB_PR_STATUS { BROWSE = 1, PR }

        public static B_WEB_PR_STATUS B_Status;
    }

    /// <summary>
    /// The type of App.PR: it holds the scan's models in com_scan.
    /// </summary>
    public class PRInfo
    {
        public ComScan com_scan = new ComScan();
    }

    public class ComScan
    {
        /// <summary>
        /// The scanned models, in scan order (S3D.ScanModel items).
        /// </summary>
        public List<object> model = new List<object>();
    }
}

namespace XPOD_ROCKET_LIBRARY.S3D
{
    /// <summary>
    /// Starts at 1, so that an untagged model (0) is not shoeL.
    /// </summary>
    public enum Model_Tag { shoeL = 1 }

    public class ScanModel
    {
        public Model_Tag tag;
    }
}
