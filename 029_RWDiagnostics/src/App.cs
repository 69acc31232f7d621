using System.Web;
using System.Windows;

namespace RWDiagnostics
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application

    {
    }
}
