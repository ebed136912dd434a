/*
 * Notifying flags and values for the scan window's bindings. Each property stores its field and
 * raises PropertyChanged under its own name only when the assigned value differs, so callbacks
 * that assign an equal value again cause no refresh. Only the two per-foot Has3DFile setters touch
 * other properties: each recomputes Has3DFileC and ForwardBtnEnable, so those two follow the sides
 * unless they are assigned directly. Every other property, the PURE and LR file flags included,
 * changes only when assigned itself.
 */
using System.ComponentModel;
using System.Windows;

namespace DraviTec
{
    public partial class ScanWnd : Window
    {
        /// <summary>
        /// The window's DataContext: the flags the scanner callbacks and the task link set, each a
        /// notifying property over its field. The other half holds the older fields.
        /// </summary>
        public partial class ControlButtonEnable : INotifyPropertyChanged
        {
            // Both sides start as "0": each arch height setter parses the other side.
            private string _strArchHeightGap;

            private string _strArchHeightLeft = "0";

            private string _strArchHeightRight = "0";

            /// <summary>
            /// Starts false, and DUO_TYPE does not change it, so the duo button shows only once
            /// this flag is set itself.
            /// </summary>
            private bool _bDuoBtnVisible;

            /// <summary>
            /// Both names start null. Null and "" differ, so a first assignment of "" still raises
            /// the event.
            /// </summary>
            private string _strFirstName;

            private string _strLastName;

            /// <summary>
            /// Also assigned by the per-foot Has3DFile setters, so a direct assignment lasts only
            /// until either side next changes.
            /// </summary>
            private bool _bForwardBtnEnable;

            /// <summary>
            /// Separate from ForwardBtnEnable; nothing here links the two.
            /// </summary>
            private bool _bForwardBtnMaunualCtr;

            /// <summary>
            /// Not linked to Has3DFileC_L or Has3DFileC_R; setting these recomputes nothing.
            /// </summary>
            private bool _bHas3DFile_PURE_L;

            private bool _bHas3DFile_PURE_R;

            private bool _bHeelEnable;

            private bool _bSettingEnable;

            private bool _bToggleLeftChecked;

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The local copy keeps the null check and the call on one handler list, even if
            /// another thread unsubscribes in between.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                {
                    // The sender is this object and the argument carries only the name, so
                    // listeners read the property again to get the value.
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// The property and field names differ. Bindings and the raised string use the property
            /// name, so renaming the property means changing the string and every binding path with
            /// it.
            /// </summary>
            public bool AnnotateEnable
            {
                get
                {
                    return this._bAnnotate;
                }
                set
                {
                    if (this._bAnnotate != value)
                    {
                        this._bAnnotate = value;
                        this.OnPropertyChanged("AnnotateEnable");
                    }
                }
            }

            /// <summary>
            /// Compared as doubles: assigning NaN raises the event every time, since NaN != NaN is
            /// true, while assigning 1.0 then 1.0 raises once. ArchHeightRight behaves the same
            /// way.
            /// </summary>
            public double ArchHeightLeft
            {
                get
                {
                    return this._nArchHeightLeft;
                }
                set
                {
                    if (this._nArchHeightLeft != value)
                    {
                        this._nArchHeightLeft = value;
                        this.OnPropertyChanged("ArchHeightLeft");
                    }
                }
            }

            public double ArchHeightRight
            {
                get
                {
                    return this._nArchHeightRight;
                }
                set
                {
                    if (this._nArchHeightRight != value)
                    {
                        this._nArchHeightRight = value;
                        this.OnPropertyChanged("ArchHeightRight");
                    }
                }
            }

            /// <summary>
            /// The left and right move flags have separate fields, and neither setter touches the
            /// other.
            /// </summary>
            public bool CanMoveFoot_L
            {
                get
                {
                    return this._bCanMoveFoot_L;
                }
                set
                {
                    if (this._bCanMoveFoot_L != value)
                    {
                        this._bCanMoveFoot_L = value;
                        this.OnPropertyChanged("CanMoveFoot_L");
                    }
                }
            }

            public bool CanMoveFoot_R
            {
                get
                {
                    return this._bCanMoveFoot_R;
                }
                set
                {
                    if (this._bCanMoveFoot_R != value)
                    {
                        this._bCanMoveFoot_R = value;
                        this.OnPropertyChanged("CanMoveFoot_R");
                    }
                }
            }

            public bool Code_1
            {
                get
                {
                    return this._bCode1;
                }
                set
                {
                    if (this._bCode1 != value)
                    {
                        this._bCode1 = value;
                        this.OnPropertyChanged("Code_1");
                    }
                }
            }

            /// <summary>
            /// An int, not a bool, so any distinct value raises the event, e.g. 0 then 2. Assigning
            /// 2 then 2 raises nothing.
            /// </summary>
            public int DeviceNotHealthy
            {
                get
                {
                    return this._bDeviceNotHealthy;
                }
                set
                {
                    if (this._bDeviceNotHealthy != value)
                    {
                        this._bDeviceNotHealthy = value;
                        this.OnPropertyChanged("DeviceNotHealthy");
                    }
                }
            }

            /// <summary>
            /// Independent of DUO_BTN_VISIBLE; setting one leaves the other as it was.
            /// </summary>
            public bool DUO_TYPE
            {
                get
                {
                    return this._bIsDUO;
                }
                set
                {
                    if (this._bIsDUO != value)
                    {
                        this._bIsDUO = value;
                        this.OnPropertyChanged("DUO_TYPE");
                    }
                }
            }

            public bool DUO_BTN_VISIBLE
            {
                get
                {
                    return this._bDuoBtnVisible;
                }
                set
                {
                    if (this._bDuoBtnVisible != value)
                    {
                        this._bDuoBtnVisible = value;
                        this.OnPropertyChanged("DUO_BTN_VISIBLE");
                    }
                }
            }

            public string FirstNameC
            {
                get
                {
                    return this._strFirstName;
                }
                set
                {
                    // Strings compare by content, so assigning an equal name from another string
                    // instance raises nothing.
                    if (this._strFirstName != value)
                    {
                        this._strFirstName = value;
                        this.OnPropertyChanged("FirstNameC");
                    }
                }
            }

            public string LastNameC
            {
                get
                {
                    return this._strLastName;
                }
                set
                {
                    if (this._strLastName != value)
                    {
                        this._strLastName = value;
                        this.OnPropertyChanged("LastNameC");
                    }
                }
            }

            /// <summary>
            /// Nothing here keeps MaleChecked and FemaleChecked exclusive: setting one leaves the
            /// other as it was.
            /// </summary>
            public bool MaleChecked
            {
                get
                {
                    return this._malechecked;
                }
                set
                {
                    if (this._malechecked != value)
                    {
                        this._malechecked = value;
                        this.OnPropertyChanged("MaleChecked");
                    }
                }
            }

            public bool FemaleChecked
            {
                get
                {
                    return this._femalechecked;
                }
                set
                {
                    if (this._femalechecked != value)
                    {
                        this._femalechecked = value;
                        this.OnPropertyChanged("FemaleChecked");
                    }
                }
            }

            /// <summary>
            /// The per-foot Has3DFile setters assign this too, so it holds whichever value was
            /// assigned last.
            /// </summary>
            public bool ForwardBtnEnable
            {
                get
                {
                    return this._bForwardBtnEnable;
                }
                set
                {
                    if (this._bForwardBtnEnable != value)
                    {
                        this._bForwardBtnEnable = value;
                        this.OnPropertyChanged("ForwardBtnEnable");
                    }
                }
            }

            public bool ForwardBtnMaunualCtr
            {
                get
                {
                    return this._bForwardBtnMaunualCtr;
                }
                set
                {
                    if (this._bForwardBtnMaunualCtr != value)
                    {
                        this._bForwardBtnMaunualCtr = value;
                        this.OnPropertyChanged("ForwardBtnMaunualCtr");
                    }
                }
            }

            public bool Has3DFileC
            {
                get
                {
                    return this._bHas3DFile;
                }
                set
                {
                    // The per-foot setters keep this equal to both sides being true. A direct
                    // assignment is replaced when either side next changes.
                    if (this._bHas3DFile != value)
                    {
                        this._bHas3DFile = value;
                        this.OnPropertyChanged("Has3DFileC");
                    }
                }
            }

            public bool Has3DFileC_L
            {
                get
                {
                    return this._bHas3DFile_L;
                }
                set
                {
                    // The recompute runs only on a real change, and after the side is stored, so
                    // the derived values see the new state. Trace: with R false, changing L from
                    // false to true gives Has3DFileC false and ForwardBtnEnable true; then setting
                    // R true makes Has3DFileC true.
                    if (this._bHas3DFile_L != value)
                    {
                        this._bHas3DFile_L = value;
                        // Events come in this order: Has3DFileC_L first, then Has3DFileC and
                        // ForwardBtnEnable, each only if its value changed.
                        this.OnPropertyChanged("Has3DFileC_L");
                        // The sink sets only the sides, so Has3DFileC is kept here: true when both
                        // feet have a 3D file. The result can be taken forward once one foot has one.
                        this.Has3DFileC = this._bHas3DFile_L && this._bHas3DFile_R;
                        this.ForwardBtnEnable = this._bHas3DFile_L || this._bHas3DFile_R;
                    }
                }
            }

            public bool Has3DFileC_R
            {
                get
                {
                    return this._bHas3DFile_R;
                }
                set
                {
                    // Mirrors the left setter. Trace: with L and R both true, changing R to false
                    // turns Has3DFileC false, while ForwardBtnEnable stays true and raises
                    // nothing.
                    if (this._bHas3DFile_R != value)
                    {
                        this._bHas3DFile_R = value;
                        this.OnPropertyChanged("Has3DFileC_R");
                        this.Has3DFileC = this._bHas3DFile_L && this._bHas3DFile_R;
                        this.ForwardBtnEnable = this._bHas3DFile_L || this._bHas3DFile_R;
                    }
                }
            }

            public bool Has3DFileC_PURE_L
            {
                get
                {
                    return this._bHas3DFile_PURE_L;
                }
                set
                {
                    if (this._bHas3DFile_PURE_L != value)
                    {
                        this._bHas3DFile_PURE_L = value;
                        this.OnPropertyChanged("Has3DFileC_PURE_L");
                    }
                }
            }

            public bool Has3DFileC_PURE_R
            {
                get
                {
                    return this._bHas3DFile_PURE_R;
                }
                set
                {
                    if (this._bHas3DFile_PURE_R != value)
                    {
                        this._bHas3DFile_PURE_R = value;
                        this.OnPropertyChanged("Has3DFileC_PURE_R");
                    }
                }
            }

            /// <summary>
            /// Not derived from the per-foot flags; it changes only when assigned.
            /// </summary>
            public bool Has3DFileLR
            {
                get
                {
                    return this._bHas3DFile_LR;
                }
                set
                {
                    if (this._bHas3DFile_LR != value)
                    {
                        this._bHas3DFile_LR = value;
                        this.OnPropertyChanged("Has3DFileLR");
                    }
                }
            }

            public bool HeelEnable
            {
                get
                {
                    return this._bHeelEnable;
                }
                set
                {
                    if (this._bHeelEnable != value)
                    {
                        this._bHeelEnable = value;
                        this.OnPropertyChanged("HeelEnable");
                    }
                }
            }

            /// <summary>
            /// The preview flags are per foot and independent; nothing here clears one when the
            /// other is set.
            /// </summary>
            public bool InPreview_L
            {
                get
                {
                    return this._bInPreview_L;
                }
                set
                {
                    if (this._bInPreview_L != value)
                    {
                        this._bInPreview_L = value;
                        this.OnPropertyChanged("InPreview_L");
                    }
                }
            }

            public bool InPreview_R
            {
                get
                {
                    return this._bInPreview_R;
                }
                set
                {
                    if (this._bInPreview_R != value)
                    {
                        this._bInPreview_R = value;
                        this.OnPropertyChanged("InPreview_R");
                    }
                }
            }

            /// <summary>
            /// The scan enables have separate fields, so setting the left one leaves the right one
            /// unchanged.
            /// </summary>
            public bool ScanLeftEnable_L
            {
                get
                {
                    return this._bScanLeftEnable;
                }
                set
                {
                    if (this._bScanLeftEnable != value)
                    {
                        this._bScanLeftEnable = value;
                        this.OnPropertyChanged("ScanLeftEnable_L");
                    }
                }
            }

            public bool ScanRightEnable_R
            {
                get
                {
                    return this._bScanRightEnable;
                }
                set
                {
                    if (this._bScanRightEnable != value)
                    {
                        this._bScanRightEnable = value;
                        this.OnPropertyChanged("ScanRightEnable_R");
                    }
                }
            }

            public bool SettingEnable
            {
                get
                {
                    return this._bSettingEnable;
                }
                set
                {
                    if (this._bSettingEnable != value)
                    {
                        // No other setter here assigns this; it changes only when assigned.
                        this._bSettingEnable = value;
                        this.OnPropertyChanged("SettingEnable");
                    }
                }
            }

            /// <summary>
            /// The two toggles are independent: checking one here does not uncheck the other.
            /// </summary>
            public bool ToggleLeftChecked
            {
                get
                {
                    return this._bToggleLeftChecked;
                }
                set
                {
                    if (this._bToggleLeftChecked != value)
                    {
                        this._bToggleLeftChecked = value;
                        this.OnPropertyChanged("ToggleLeftChecked");
                    }
                }
            }

            public bool ToggleRightChecked
            {
                get
                {
                    return this._bToggleRightChecked;
                }
                set
                {
                    if (this._bToggleRightChecked != value)
                    {
                        this._bToggleRightChecked = value;
                        this.OnPropertyChanged("ToggleRightChecked");
                    }
                }
            }
        }
    }
}
