using System.Windows;

namespace AutoGenListView.NetCore_Example
{
    public partial class App : System.Windows.Application
    {
    }
}
