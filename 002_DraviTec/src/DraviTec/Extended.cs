using System.Windows;
using System.Windows.Controls;

namespace DraviTec.Extended
{
    /// <summary>
    /// A grid row that can be hidden: while Visible is false its height (and minimum height) is
    /// held at 0; the height set on it comes back when Visible is true again.
    /// </summary>
    public class RowDefinitionExtended : RowDefinition
    {
        public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register(
            "Visible", typeof(bool), typeof(RowDefinitionExtended), new PropertyMetadata(true, OnVisibleChanged));

        static RowDefinitionExtended()
        {
            HeightProperty.OverrideMetadata(typeof(RowDefinitionExtended),
                new FrameworkPropertyMetadata { CoerceValueCallback = CoerceHeight });
            MinHeightProperty.OverrideMetadata(typeof(RowDefinitionExtended),
                new FrameworkPropertyMetadata { CoerceValueCallback = CoerceMinHeight });
        }

        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        private static void OnVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(HeightProperty);
            d.CoerceValue(MinHeightProperty);
        }

        private static object CoerceHeight(DependencyObject d, object baseValue)
        {
            return ((RowDefinitionExtended)d).Visible ? baseValue : new GridLength(0);
        }

        private static object CoerceMinHeight(DependencyObject d, object baseValue)
        {
            return ((RowDefinitionExtended)d).Visible ? baseValue : 0.0;
        }
    }

    /// <summary>
    /// A grid column that can be hidden: while Visible is false its width (and minimum width) is
    /// held at 0; the width set on it comes back when Visible is true again.
    /// </summary>
    public class ColumnDefinitionExtended : ColumnDefinition
    {
        public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register(
            "Visible", typeof(bool), typeof(ColumnDefinitionExtended), new PropertyMetadata(true, OnVisibleChanged));

        static ColumnDefinitionExtended()
        {
            WidthProperty.OverrideMetadata(typeof(ColumnDefinitionExtended),
                new FrameworkPropertyMetadata { CoerceValueCallback = CoerceWidth });
            MinWidthProperty.OverrideMetadata(typeof(ColumnDefinitionExtended),
                new FrameworkPropertyMetadata { CoerceValueCallback = CoerceMinWidth });
        }

        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        private static void OnVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(WidthProperty);
            d.CoerceValue(MinWidthProperty);
        }

        private static object CoerceWidth(DependencyObject d, object baseValue)
        {
            return ((ColumnDefinitionExtended)d).Visible ? baseValue : new GridLength(0);
        }

        private static object CoerceMinWidth(DependencyObject d, object baseValue)
        {
            return ((ColumnDefinitionExtended)d).Visible ? baseValue : 0.0;
        }
    }
}
