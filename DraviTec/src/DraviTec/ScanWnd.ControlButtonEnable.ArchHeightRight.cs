/*
 * Defines the right arch height text property on the button-state helper nested in the scan
 * window. When a new value arrives, the setter stores it and raises a change notification. It then
 * parses the left and right arch height strings and stores their absolute difference as the gap
 * text, with a unit suffix chosen by the owning window's hScanWnd._bMM flag.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using EllaRia;

using System.Xml.Serialization;

using ZXing;
using System.Text;
using System.Windows.Controls.Primitives;

namespace DraviTec
{
    public partial class ScanWnd : Window
    {
        public partial class ControlButtonEnable : INotifyPropertyChanged
        {
            public string StringArchHeightRight
            {
                set
                {
                    if (_strArchHeightRight != value)
                    {
                        // The culture is cloned so the shared current culture is not changed. With
                        // NumberStyles.Any, a dot is then accepted as the decimal point.
                        System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
                        customCulture.NumberFormat.CurrencyDecimalSeparator = ".";
                        // The value is stored and announced before parsing, so a parse exception
                        // leaves the new value set and the gap text unchanged.
                        _strArchHeightRight = value;
                        OnPropertyChanged("StringArchHeightRight");
                        double nArchHeightLeft = double.Parse(StringArchHeightLeft, System.Globalization.NumberStyles.Any, customCulture);
                        double nArchheightRight = double.Parse(StringArchHeightRight, System.Globalization.NumberStyles.Any, customCulture);
                        // For example, a left value of 3 and a right value of 5 give "Gap: 2",
                        // whichever side is larger.
                        double nArchHeightGap = Math.Abs(nArchHeightLeft - nArchheightRight);
                        string strArchHeightGap = "Gap: " + nArchHeightGap.ToString();
                        // The suffix is mm when the flag is true and in otherwise.
                        if (hScanWnd._bMM)
                        {
                            StringArchHeightGap = strArchHeightGap + " mm";
                        }
                        else
                        {
                            StringArchHeightGap = strArchHeightGap + " in";
                        }
                    }
                }
                get
                {
                    return _strArchHeightRight;
                }
            }
        }
    }
}
