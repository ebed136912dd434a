// Stand-in for the Intersoft ClientUI control library, written from the program's calls:
// the grid and combo box of Intersoft.Client.UI.Data.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Intersoft.Client.Framework;

namespace Intersoft.Client.UI.Data
{
    public class UXGridViewSelectionChangedEventArgs : RoutedEventArgs
    {
        public UXGridViewSelectionChangedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }

    public delegate void UXGridViewSelectionChangedEventHandler(object sender, UXGridViewSelectionChangedEventArgs e);

    public class UXGridView : DataGrid
    {
        public new event UXGridViewSelectionChangedEventHandler SelectionChanged;

        protected override void OnSelectionChanged(System.Windows.Controls.SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            UXGridViewSelectionChangedEventHandler handler = SelectionChanged;
            if (handler != null)
                handler(this, new UXGridViewSelectionChangedEventArgs(Selector.SelectionChangedEvent, this));
        }
    }

    public class UXGridViewTextColumn : DataGridTextColumn
    {
    }

    public class UXGridViewTemplateColumn : DataGridTemplateColumn
    {
    }

    public class UXDataComboBox : ComboBox, ISSelectionControl
    {
        public new event Intersoft.Client.Framework.SelectionChangedEventHandler SelectionChanged;

        protected override void OnSelectionChanged(System.Windows.Controls.SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            Intersoft.Client.Framework.SelectionChangedEventHandler handler = SelectionChanged;
            if (handler != null)
                handler(this, new Intersoft.Client.Framework.SelectionChangedEventArgs(Selector.SelectionChangedEvent, this));
        }
    }
}
