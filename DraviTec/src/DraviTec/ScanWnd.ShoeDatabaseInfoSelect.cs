/*
 * One row of the shoe table, holding the fitting result for the left (L) and right (R) foot side
 * by side. Each property setter stores a new value and then raises PropertyChanged with the
 * property's name, so a grid bound to the row redraws only the cells whose values changed. A
 * setter given its current value does nothing.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace DraviTec
{
    public partial class ScanWnd : Window
    {
        /// <summary>
        /// One row of the shoe table: the fitting result per foot. The other half holds the fields.
        /// </summary>
        public partial class ShoeDatabaseInfoSelect : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing value of ShoeSelected; it starts false, so a new row is unselected until the
            /// setter is given true.
            /// </summary>
            private bool _bShoeSelected;

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Every setter calls this after storing the new value, so a handler that reads the
            /// property back already sees the new value.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                // Copying the delegate to a local first means a handler removed between the null
                // check and the call cannot leave a null delegate to invoke.
                PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// SolidColorBrush has no equality operator, so != compares references: a new brush of
            /// the same colour still counts as a change and raises the event.
            /// </summary>
            public SolidColorBrush LFindGood
            {
                get
                {
                    return this._cLFindGood;
                }
                set
                {
                    // The name string must match the property name exactly, since bindings look
                    // the property up by it; renaming the property without this string stops its
                    // cells from updating.
                    if (this._cLFindGood != value)
                    {
                        this._cLFindGood = value;
                        this.OnPropertyChanged("LFindGood");
                    }
                }
            }

            public SolidColorBrush RFindGood
            {
                get
                {
                    return this._cRFindGood;
                }
                set
                {
                    if (this._cRFindGood != value)
                    {
                        this._cRFindGood = value;
                        this.OnPropertyChanged("RFindGood");
                    }
                }
            }

            /// <summary>
            /// FontWeight is a struct with its own equality, so setting the same weight again, such
            /// as Bold twice, raises no event.
            /// </summary>
            public FontWeight LShoeSizeWeight
            {
                get
                {
                    return this._LShoeSizeWeight;
                }
                set
                {
                    if (this._LShoeSizeWeight != value)
                    {
                        this._LShoeSizeWeight = value;
                        this.OnPropertyChanged("LShoeSizeWeight");
                    }
                }
            }

            public FontWeight RShoeSizeWeight
            {
                get
                {
                    return this._RShoeSizeWeight;
                }
                set
                {
                    if (this._RShoeSizeWeight != value)
                    {
                        this._RShoeSizeWeight = value;
                        this.OnPropertyChanged("RShoeSizeWeight");
                    }
                }
            }

            /// <summary>
            /// Double comparison: setting 12.0 over 12.0 raises nothing, but NaN never equals
            /// itself, so assigning NaN raises the event every time.
            /// </summary>
            public double LShoeSizeFont
            {
                get
                {
                    return this._dbLShoeSizeFont;
                }
                set
                {
                    if (this._dbLShoeSizeFont != value)
                    {
                        this._dbLShoeSizeFont = value;
                        this.OnPropertyChanged("LShoeSizeFont");
                    }
                }
            }

            public double RShoeSizeFont
            {
                get
                {
                    return this._dbRShoeSizeFont;
                }
                set
                {
                    if (this._dbRShoeSizeFont != value)
                    {
                        this._dbRShoeSizeFont = value;
                        this.OnPropertyChanged("RShoeSizeFont");
                    }
                }
            }

            /// <summary>
            /// Strings compare by content here, so the same text in a different string instance
            /// does not count as a change; null and an empty string differ, so switching between
            /// them does raise the event.
            /// </summary>
            public string LLabel
            {
                get
                {
                    return this._sLLabel;
                }
                set
                {
                    if (this._sLLabel != value)
                    {
                        this._sLLabel = value;
                        this.OnPropertyChanged("LLabel");
                    }
                }
            }

            public string RLabel
            {
                get
                {
                    return this._sRLabel;
                }
                set
                {
                    if (this._sRLabel != value)
                    {
                        this._sRLabel = value;
                        this.OnPropertyChanged("RLabel");
                    }
                }
            }

            /// <summary>
            /// Left and right fields are separate, so updating one foot's fitting text never
            /// notifies the other foot's cell.
            /// </summary>
            public string LShoeSizeFitting
            {
                get
                {
                    return this._sLShoeSizeFitting;
                }
                set
                {
                    if (this._sLShoeSizeFitting != value)
                    {
                        this._sLShoeSizeFitting = value;
                        this.OnPropertyChanged("LShoeSizeFitting");
                    }
                }
            }

            public string RShoeSizeFitting
            {
                get
                {
                    return this._sRShoeSizeFitting;
                }
                set
                {
                    if (this._sRShoeSizeFitting != value)
                    {
                        this._sRShoeSizeFitting = value;
                        this.OnPropertyChanged("RShoeSizeFitting");
                    }
                }
            }

            public string LShoeSelectResult
            {
                get
                {
                    return this._sLShoeSelectResult;
                }
                set
                {
                    if (this._sLShoeSelectResult != value)
                    {
                        this._sLShoeSelectResult = value;
                        this.OnPropertyChanged("LShoeSelectResult");
                    }
                }
            }

            public string RShoeSelectResult
            {
                get
                {
                    return this._sRShoeSelectResult;
                }
                set
                {
                    if (this._sRShoeSelectResult != value)
                    {
                        this._sRShoeSelectResult = value;
                        this.OnPropertyChanged("RShoeSelectResult");
                    }
                }
            }

            /// <summary>
            /// Whether this shoe is marked as selected in the table; unlike the display properties
            /// above, this is a plain flag that a bound check box or row style can read and write
            /// two ways.
            /// </summary>
            public bool ShoeSelected
            {
                get
                {
                    return this._bShoeSelected;
                }
                set
                {
                    if (this._bShoeSelected != value)
                    {
                        this._bShoeSelected = value;
                        this.OnPropertyChanged("ShoeSelected");
                    }
                }
            }
        }
    }
}
