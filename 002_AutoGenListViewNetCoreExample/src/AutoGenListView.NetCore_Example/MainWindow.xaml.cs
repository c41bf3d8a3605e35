/*
 * Code-behind for the main window, which serves as its own data context and exposes the sample
 * list through a notifying SampleData property. Column header clicks are passed on to the list
 * view's ProcessSortRequest.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AuoGenListView_NetCore_Example.MVVM;
using AutoGenListView;
using System.Windows;

namespace AutoGenListView_NetCore_Example
{
    public partial class MainWindow : Window,INotifyPropertyChanged
    {
        private VMSampleItemList sampleData;
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public VMSampleItemList SampleData
        {
            get => sampleData;
            set
            {
                if (value != sampleData)
                {
                    sampleData = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public MainWindow()
        {
            InitializeComponent();
            // Setting DataContext to the window lets bindings find SampleData on it. The list is
            // then stored in the field directly, which raises no PropertyChanged.
            DataContext = this;
            sampleData = new VMSampleItemList();
        }

        /// <summary>
        /// The sender must be an AutomaticListView. With any other sender the cast yields null and
        /// the following call throws.
        /// </summary>
        private void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            var listView = sender as AutomaticListView;
            listView.ProcessSortRequest(e);
        }
    }
}
