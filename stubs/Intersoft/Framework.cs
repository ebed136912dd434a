// Stand-in for the Intersoft ClientUI control library, written from the program's calls:
// the event types that the program's handlers take.
using System.Windows;

namespace Intersoft.Client.Framework
{
    public class ISRoutedEventArgs : RoutedEventArgs
    {
        public ISRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }

    public delegate void ISRoutedEventHandler(object sender, ISRoutedEventArgs e);

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>
    /// A control whose selection changes; the program's views attach to it through this interface.
    /// </summary>
    public interface ISSelectionControl
    {
        event SelectionChangedEventHandler SelectionChanged;
    }
}
