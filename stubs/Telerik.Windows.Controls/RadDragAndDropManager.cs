// Stand-in for RadDragAndDropManager of the library Telerik.Windows.Controls, written from this
// program's callers: it turns native WPF drags onto elements with AllowDrop into DropQuery and DropInfo.
using System.Windows;

namespace Telerik.Windows.Controls.DragDrop
{
    public static class RadDragAndDropManager
    {
        public static readonly DependencyProperty AllowDropProperty = DependencyProperty.RegisterAttached(
            "AllowDrop", typeof(bool), typeof(RadDragAndDropManager), new PropertyMetadata(false, OnAllowDropChanged));

        public static readonly RoutedEvent DropQueryEvent = EventManager.RegisterRoutedEvent(
            "DropQuery", RoutingStrategy.Bubble, typeof(DragDropQueryEventHandler), typeof(RadDragAndDropManager));

        public static readonly RoutedEvent DropInfoEvent = EventManager.RegisterRoutedEvent(
            "DropInfo", RoutingStrategy.Bubble, typeof(DragDropEventHandler), typeof(RadDragAndDropManager));

        // Must be set before AllowDrop is, so that drags from outside the program are listened to.
        public static bool EnableNativeDrag { get; set; }

        public static bool GetAllowDrop(DependencyObject element)
        {
            return (bool)element.GetValue(AllowDropProperty);
        }

        public static void SetAllowDrop(DependencyObject element, bool value)
        {
            element.SetValue(AllowDropProperty, value);
        }

        public static void AddDropQueryHandler(DependencyObject element, DragDropQueryEventHandler handler)
        {
            ((UIElement)element).AddHandler(DropQueryEvent, handler);
        }

        public static void AddDropInfoHandler(DependencyObject element, DragDropEventHandler handler)
        {
            ((UIElement)element).AddHandler(DropInfoEvent, handler);
        }

        /// <summary>
        /// In this stub, AllowDrop does nothing unless EnableNativeDrag is already true, and
        /// setting AllowDrop back to false leaves the native handlers attached. The library also
        /// handles drags started inside the program without native drag.
        /// </summary>
        private static void OnAllowDropChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = d as UIElement;
            if (element == null || !EnableNativeDrag || !(bool)e.NewValue)
            {
                return;
            }
            element.AllowDrop = true;
            element.DragEnter += OnNativeDragOver;
            element.DragOver += OnNativeDragOver;
            element.Drop += OnNativeDrop;
        }

        private static void OnNativeDragOver(object sender, DragEventArgs e)
        {
            e.Effects = Raise((UIElement)sender, e, DragStatus.DropPossible) ? DragDropEffects.Copy : DragDropEffects.None;
            e.Handled = true;
        }

        private static void OnNativeDrop(object sender, DragEventArgs e)
        {
            Raise((UIElement)sender, e, DragStatus.DropComplete);
            e.Handled = true;
        }

        // Asks the element through DropQuery and, only when it accepts, tells it the status through DropInfo.
        private static bool Raise(UIElement element, DragEventArgs e, DragStatus status)
        {
            DragDropOptions options = new DragDropOptions { DropDataObject = e.Data as DataObject, Destination = element, Status = status };
            DragDropQueryEventArgs query = new DragDropQueryEventArgs(DropQueryEvent, options);
            element.RaiseEvent(query);
            if (query.QueryResult)
            {
                element.RaiseEvent(new DragDropEventArgs(DropInfoEvent, options));
            }
            return query.QueryResult;
        }
    }
}
