// Stand-in for the drag-and-drop event data of the library Telerik.Windows.Controls, written from this
// program's callers.
using System.Windows;

namespace Telerik.Windows.Controls.DragDrop
{
    public delegate void DragDropQueryEventHandler(object sender, DragDropQueryEventArgs e);

    public delegate void DragDropEventHandler(object sender, DragDropEventArgs e);

    /// <summary>
    /// This stub has only two statuses, while the library's DragStatus also has others, such as
    /// DragQuery and DragComplete, that callers may test for.
    /// </summary>
    public enum DragStatus
    {
        DropPossible,
        DropComplete
    }

    public class DragDropOptions
    {
        public DataObject DropDataObject { get; set; }

        public DragStatus Status { get; set; }

        // The element that the drag is over.
        public UIElement Destination { get; set; }
    }

    public class DragDropEventArgs : RoutedEventArgs
    {
        public DragDropEventArgs(RoutedEvent routedEvent, DragDropOptions options)
            : base(routedEvent)
        {
            Options = options;
        }

        public DragDropOptions Options { get; private set; }
    }

    public class DragDropQueryEventArgs : DragDropEventArgs
    {
        public DragDropQueryEventArgs(RoutedEvent routedEvent, DragDropOptions options)
            : base(routedEvent, options)
        {
        }

        public bool QueryResult { get; set; }
    }
}
