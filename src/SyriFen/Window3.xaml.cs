using System.Windows;

namespace SyriFen
{
    /// <summary>
    /// Choose the serial port again when it could not be opened
    /// </summary>
    public partial class Window3 : Window
    {
        public Window3()
        {
            InitializeComponent();
        }

        private void ok_btn_Click(object sender, RoutedEventArgs e)
        {
            Window1 w1 = new Window1(comselect.Text);
            w1.Show();
            Close();
        }
    }
}
