/*
 * Shows the names of files dragged in from outside: Telerik drag-drop handlers add every dropped
 * name to a list box, and WPF preview handlers put one into a text box.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.DragDrop;

namespace WpfApplication3
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void OnDropQuery(object sender, DragDropQueryEventArgs e)
        {
            // Only drops carrying a file list are accepted; other drag data is refused.
            e.QueryResult = e.Options.DropDataObject != null && e.Options.DropDataObject.ContainsFileDropList();
        }

        private void OnDropInfo(object sender, DragDropEventArgs e)
        {
            // Drop info arrives for several drag statuses; names are added only once the drop
            // completes.
            if (e.Options.Status == DragStatus.DropComplete)
            {
                StringCollection files = e.Options.DropDataObject.GetFileDropList();
                ListBox list = e.Options.Destination as ListBox;

                foreach (string file in files)
                {
                    // Keeps the text after the last separator, e.g. C:\docs\a.txt gives a.txt;
                    // with no separator the whole path remains.
                    string name = file.Substring(file.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1, file.Length - file.LastIndexOf(System.IO.Path.DirectorySeparatorChar) - 1);
                    list.Items.Add(name);
                }
            }
        }

        private void SampleTextBox_PreviewDragEnter(object sender, DragEventArgs e)
        {
            if ((e.Data != null) && ((DataObject)e.Data).ContainsFileDropList())
            {
                e.Effects = DragDropEffects.Copy;
            }
        }

        private void SampleTextBox_PreviewDragOver(object sender, DragEventArgs e)
        {
            // Marking the event handled keeps the text box's built-in drag-over handling from
            // running.
            e.Handled = true;
        }

        private void SampleTextBox_PreviewDrop(object sender, DragEventArgs e)
        {
            StringCollection files = ((DataObject)e.Data).GetFileDropList();
            if (files.Count == 0)
            {
                return;
            }
            TextBox textBox = sender as TextBox;
            // Only the first dropped file is shown; extra files are ignored.
            string file = files[0];
            string name = file.Substring(file.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1, file.Length - file.LastIndexOf(System.IO.Path.DirectorySeparatorChar) - 1);
            textBox.Text = name;
        }
    }
}
