// Stand-in for the Intersoft ClientUI control library, written from the program's calls:
// the tab control of Intersoft.Client.UI.Navigation.
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Intersoft.Client.Framework;

namespace Intersoft.Client.UI.Navigation
{
    public class UXTabControl : TabControl, ISSelectionControl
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

    public class UXTabItem : TabItem
    {
    }
}
