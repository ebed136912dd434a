using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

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

        private ColumnDefinitionExtended _columnFor;

        /// <summary>
        /// The column whose width this one follows: setting it binds this column's Width to that
        /// column's Width.
        /// </summary>
        public ColumnDefinitionExtended ColumnFor
        {
            get { return _columnFor; }
            set
            {
                _columnFor = value;
                SetBinding(WidthProperty, new Binding("Width") { Source = value });
            }
        }

        /// <summary>
        /// The panel laid in this column of its grid (the first child Panel whose Grid.Column is
        /// this column), or null when the column holds none.
        /// </summary>
        public Panel InnerColumn
        {
            get
            {
                Grid grid = Parent as Grid;
                if (grid == null)
                    return null;
                int index = grid.ColumnDefinitions.IndexOf(this);
                foreach (UIElement child in grid.Children)
                    if (child is Panel && Grid.GetColumn(child) == index)
                        return (Panel)child;
                return null;
            }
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
