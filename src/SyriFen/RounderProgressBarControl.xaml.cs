using System.Windows.Controls;

namespace SyriFen
{
    /// <summary>
    /// Round progress indicator, shown while a program is sent to the robot
    /// </summary>
    public partial class RounderProgressBarControl : UserControl
    {
        /// <summary>
        /// Only loads the XAML; everything the control shows is defined in its markup.
        /// </summary>
        public RounderProgressBarControl()
        {
            InitializeComponent();
        }
    }
}
