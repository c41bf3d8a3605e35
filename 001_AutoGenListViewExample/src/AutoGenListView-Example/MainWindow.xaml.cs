/*
 * Window that serves as its own binding source, exposing the sample list through a notifying
 * SampleData property. It forwards column header clicks to the list view for sorting.
 */
using AuoGenListView_Example.MVVM;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AuoGenListView_Example
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private VMSampleItemList sampleData;
        public VMSampleItemList SampleData
        {
            get => sampleData;
            set
            {
                if (value != sampleData)
                {
                    sampleData = value;
                    NotifyPropertyChanged(nameof(SampleData));
                }
            }
        }

        public MainWindow()
        {
            InitializeComponent();
            // Setting DataContext to the window lets XAML bindings resolve SampleData against the
            // window itself.
            this.DataContext = this;

            // This assigns the backing field, so no SampleData notification is raised here. Later
            // assignments through the property notify only when the reference differs.
            sampleData = new VMSampleItemList();
        }

        private void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be an AutomaticListView, because any other sender yields null from
            // the as cast and the next call then throws.
            AutoGenListView.AutomaticListView lv = sender as AutoGenListView.AutomaticListView;
            // The routed event args pass unchanged to ProcessSortRequest.
            lv.ProcessSortRequest(e);
        }
    }
}
