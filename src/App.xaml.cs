/*
 * Enables native drag for Telerik's drag-and-drop manager when the application starts.
 */
using System.Windows;
using Telerik.Windows.Controls.DragDrop;

namespace WpfApplication3
{
    public partial class App : Application
    {
        public App()
        {
            RadDragAndDropManager.EnableNativeDrag = true;
        }
    }
}
