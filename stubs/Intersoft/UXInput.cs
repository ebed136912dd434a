// Stand-in for the Intersoft ClientUI control library, written from the program's calls:
// the input controls of Intersoft.Client.UI.Aqua.UXInput.
using System.Windows.Controls;

namespace Intersoft.Client.UI.Aqua.UXInput
{
    public class UXSliderBar : Slider
    {
    }

    public class UXDateTimeUpDown : DatePicker
    {
    }

    public class UXNumericUpDown : TextBox
    {
    }
}
