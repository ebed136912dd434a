// Stand-in for the Intersoft ClientUI control library, written from the program's calls:
// the buttons, toggles and menu items of Intersoft.Client.UI.Aqua.
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Intersoft.Client.Framework;

namespace Intersoft.Client.UI.Aqua
{
    public class UXButton : Button
    {
    }

    public class UXFlatButton : Button
    {
        public ImageSource Icon { get; set; }
    }

    public class UXHyperlinkButton : Button
    {
        public ImageSource Icon { get; set; }
    }

    /// <summary>
    /// A toggle button whose state is also read and set as CheckedState, and whose Checked event
    /// hands the handlers an ISRoutedEventArgs with the button as OriginalSource.
    /// </summary>
    public class UXToggleButton : ToggleButton
    {
        public static readonly DependencyProperty CheckedStateProperty = DependencyProperty.Register(
            "CheckedState", typeof(bool?), typeof(UXToggleButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnCheckedStateChanged));

        public bool? CheckedState
        {
            get { return (bool?)GetValue(CheckedStateProperty); }
            set { SetValue(CheckedStateProperty, value); }
        }

        public new event ISRoutedEventHandler Checked;

        private static void OnCheckedStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.SetCurrentValue(IsCheckedProperty, (bool?)e.NewValue);
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            SetCurrentValue(CheckedStateProperty, true);
            base.OnChecked(e);
            ISRoutedEventHandler handler = Checked;
            if (handler != null)
                handler(this, new ISRoutedEventArgs(e.RoutedEvent, this));
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            SetCurrentValue(CheckedStateProperty, false);
            base.OnUnchecked(e);
        }

        protected override void OnIndeterminate(RoutedEventArgs e)
        {
            SetCurrentValue(CheckedStateProperty, null);
            base.OnIndeterminate(e);
        }
    }

    public class UXCheckBox : UXToggleButton
    {
    }

    public class UXFlatToggleButton : UXToggleButton
    {
    }

    /// <summary>
    /// Checking one radio button unchecks the others of its group: those with the same GroupName
    /// under the same root, or, without a GroupName, those in the same parent.
    /// </summary>
    public class UXRadioButton : UXToggleButton
    {
        public string GroupName { get; set; }

        protected override void OnToggle()
        {
            SetCurrentValue(IsCheckedProperty, true);
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(GroupName))
            {
                if (Parent != null)
                    UncheckAmong(LogicalTreeHelper.GetChildren(Parent));
            }
            else
            {
                DependencyObject root = this;
                for (DependencyObject up = this; up != null; up = ParentOf(up))
                    root = up;
                var tree = new HashSet<DependencyObject>();
                Collect(root, tree);
                UncheckAmong(tree);
            }
            base.OnChecked(e);
        }

        private void UncheckAmong(IEnumerable elements)
        {
            foreach (object element in elements)
            {
                UXRadioButton other = element as UXRadioButton;
                if (other != null && other != this && (other.GroupName ?? "") == (GroupName ?? "") && other.IsChecked != false)
                    other.SetCurrentValue(IsCheckedProperty, false);
            }
        }

        private static DependencyObject ParentOf(DependencyObject d)
        {
            DependencyObject parent = LogicalTreeHelper.GetParent(d);
            if (parent == null && d is Visual)
                parent = VisualTreeHelper.GetParent(d);
            return parent;
        }

        // Logical children reach the pages of a tab control that are not shown; visual children
        // reach what templates made.
        private static void Collect(DependencyObject d, HashSet<DependencyObject> tree)
        {
            if (!tree.Add(d))
                return;
            foreach (object child in LogicalTreeHelper.GetChildren(d))
            {
                DependencyObject element = child as DependencyObject;
                if (element != null)
                    Collect(element, tree);
            }
            if (d is Visual)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(d); i++)
                    Collect(VisualTreeHelper.GetChild(d, i), tree);
            }
        }
    }

    /// <summary>
    /// Holds the UXMenuItems that it offers.
    /// </summary>
    public class UXDropDownButton : Menu
    {
    }

    public class UXMenuItem : MenuItem
    {
        public new event ISRoutedEventHandler Click;

        protected override void OnClick()
        {
            base.OnClick();
            ISRoutedEventHandler handler = Click;
            if (handler != null)
                handler(this, new ISRoutedEventArgs(ClickEvent, this));
        }
    }
}
