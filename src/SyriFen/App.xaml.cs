using System.Windows;

namespace SyriFen
{
    /// <summary>
    /// Interaction logic for App.xaml: the program starts on Window1
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new Window1().Show();
        }
    }
}
