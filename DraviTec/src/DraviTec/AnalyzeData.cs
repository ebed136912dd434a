/*
 * Bindable row models for WPF lists, plus a serializable FTP site record. CAnalyzeData,
 * LandMarkerSelect and ShoeLastExpSelect each keep private fields behind properties whose setters
 * store the value and raise PropertyChanged only when it differs, so a bound control refreshes on
 * real changes alone. The classes share no state: each has its own event and raiser. Only
 * LandMarkerSelect adds a method, and that method sets one of its own properties for the caller.
 * SITEINFO is plain fields with no change notification.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace DraviTec
{
    /// <summary>
    /// One row of a measurement table: the item's name, and per foot its value and colour,
    /// whether the item is shown in the 3D view (See, bound two-way) and whether that check box
    /// shows (SeeVisibility).
    /// </summary>
    public class CAnalyzeData : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts empty, not null, so a bound cell shows blank until a name is set. The setter
        /// compares strings by content, so assigning an equal string raises nothing.
        /// </summary>
        private string _strItemName = "";

        /// <summary>
        /// The per-foot values are held as text. An empty string shows a blank cell.
        /// </summary>
        private string _strItemLeft = "";

        private string _strItemRight = "";

        /// <summary>
        /// Each row gets its own black brushes. SolidColorBrush has no value equality, so the
        /// colour setters compare by reference: a new brush of the same colour still raises the
        /// event. Changing the colour of the brush already held raises no PropertyChanged here.
        /// </summary>
        private SolidColorBrush _cItemColorLeft = new SolidColorBrush(Color.FromRgb(0, 0, 0));

        private SolidColorBrush _cItemColorRight = new SolidColorBrush(Color.FromRgb(0, 0, 0));

        /// <summary>
        /// All four flags start false, so until they are set the row is not shown in the 3D view
        /// and its check boxes are hidden.
        /// </summary>
        private bool _bItemLeftSee;

        private bool _bItemRightSee;

        private bool _bItemLeftSeeVisibility;

        private bool _bItemRightSeeVisibility;

        public string ItemName
        {
            get
            {
                return this._strItemName;
            }
            set
            {
                // Null and "" count as different here, so moving between them raises the event.
                if (this._strItemName != value)
                {
                    this._strItemName = value;
                    this.OnPropertyChanged("ItemName");
                }
            }
        }

        public string ItemLeft
        {
            get
            {
                return this._strItemLeft;
            }
            set
            {
                if (this._strItemLeft != value)
                {
                    this._strItemLeft = value;
                    this.OnPropertyChanged("ItemLeft");
                }
            }
        }

        public string ItemRight
        {
            get
            {
                return this._strItemRight;
            }
            set
            {
                if (this._strItemRight != value)
                {
                    this._strItemRight = value;
                    this.OnPropertyChanged("ItemRight");
                }
            }
        }

        public SolidColorBrush ItemColorLeft
        {
            get
            {
                return this._cItemColorLeft;
            }
            set
            {
                if (this._cItemColorLeft != value)
                {
                    this._cItemColorLeft = value;
                    this.OnPropertyChanged("ItemColorLeft");
                }
            }
        }

        public SolidColorBrush ItemColorRight
        {
            get
            {
                return this._cItemColorRight;
            }
            set
            {
                if (this._cItemColorRight != value)
                {
                    this._cItemColorRight = value;
                    this.OnPropertyChanged("ItemColorRight");
                }
            }
        }

        public bool ItemLeftSee
        {
            get
            {
                return this._bItemLeftSee;
            }
            set
            {
                if (this._bItemLeftSee != value)
                {
                    this._bItemLeftSee = value;
                    this.OnPropertyChanged("ItemLeftSee");
                }
            }
        }

        public bool ItemRightSee
        {
            get
            {
                return this._bItemRightSee;
            }
            set
            {
                if (this._bItemRightSee != value)
                {
                    this._bItemRightSee = value;
                    this.OnPropertyChanged("ItemRightSee");
                }
            }
        }

        public bool ItemLeftSeeVisibility
        {
            get
            {
                return this._bItemLeftSeeVisibility;
            }
            set
            {
                if (this._bItemLeftSeeVisibility != value)
                {
                    this._bItemLeftSeeVisibility = value;
                    this.OnPropertyChanged("ItemLeftSeeVisibility");
                }
            }
        }

        public bool ItemRightSeeVisibility
        {
            get
            {
                return this._bItemRightSeeVisibility;
            }
            set
            {
                if (this._bItemRightSeeVisibility != value)
                {
                    this._bItemRightSeeVisibility = value;
                    this.OnPropertyChanged("ItemRightSeeVisibility");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first keeps the null check and the call on the same handler
            // list, so a handler removed on another thread in between cannot lead to a null call.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // The name must match the property name exactly, or bound controls are not
                // refreshed.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// One row of a landmark table. ImagePath shows whether the row is the selected landmark.
    /// </summary>
    public class LandMarkerSelect : INotifyPropertyChanged
    {
        private string _strLandMarkerItemName = "";

        /// <summary>
        /// A new row starts as not selected, showing the red light, until
        /// SetLandMarkerImageByState(1) is called.
        /// </summary>
        private string _sImagePath = "image/redlight.png";

        /// <summary>
        /// 1 marks the row as the selected landmark (green light), 0 as not selected (red light).
        /// The paths are relative to ScanWnd.xaml, whose folder holds image/.
        /// </summary>
        public void SetLandMarkerImageByState(int nState)
        {
            // Only 1 selects. Any other value, e.g. 0, 2 or -1, gives the red light.
            if (nState == 1)
            {
                // Set through the property so the image binding refreshes. Calling with 1 twice
                // raises the event once, since the second path equals the one already held.
                this.ImagePath = "image/greenlight.png";
            }
            else
            {
                this.ImagePath = "image/redlight.png";
            }
        }

        public string LandMarkerItemName
        {
            get
            {
                return this._strLandMarkerItemName;
            }
            set
            {
                if (this._strLandMarkerItemName != value)
                {
                    this._strLandMarkerItemName = value;
                    this.OnPropertyChanged("LandMarkerItemName");
                }
            }
        }

        public string ImagePath
        {
            get
            {
                return this._sImagePath;
            }
            set
            {
                if (this._sImagePath != value)
                {
                    this._sImagePath = value;
                    this.OnPropertyChanged("ImagePath");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// One item of an exposure combo box; Info is the text it shows.
    /// </summary>
    public class ShoeLastExpSelect : INotifyPropertyChanged
    {
        /// <summary>
        /// Empty until set, so a new item shows no text.
        /// </summary>
        private string _strInfo = "";

        public string Info
        {
            get
            {
                return this._strInfo;
            }
            set
            {
                if (this._strInfo != value)
                {
                    this._strInfo = value;
                    this.OnPropertyChanged("Info");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// The FTP site of the QR upload, kept in QR_FTP.dat with the BinaryFormatter.
    /// </summary>
    [Serializable]
    public class SITEINFO
    {
        /// <summary>
        /// Plain fields, since BinaryFormatter stores fields by name. Renaming or retyping one
        /// breaks loading files written before the change.
        /// </summary>
        public string ServerIP;

        public string UserName;

        public string PassWord;
    }
}
