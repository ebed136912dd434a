// Stand-in for the Intersoft ClientUI control library, written from the program's calls:
// the input controls of Intersoft.Client.UI.Aqua.UXInput.
using System.Windows.Controls;
using System.Windows.Input;

namespace Intersoft.Client.UI.Aqua.UXInput
{
    public class UXSliderBar : Slider
    {
        /// <summary>
        /// The thumb and the track buttons mark the release handled; it is passed on to the
        /// MouseUp handlers that are added after this one.
        /// </summary>
        public UXSliderBar()
        {
            AddHandler(MouseUpEvent, new MouseButtonEventHandler((sender, e) => e.Handled = false), true);
        }
    }

    public class UXDateTimeUpDown : DatePicker
    {
    }

    public class UXNumericUpDown : TextBox
    {
    }
}
