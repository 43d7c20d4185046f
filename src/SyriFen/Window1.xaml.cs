/*
 * Lets the user fit at most two modules onto two ports and passes the result on to Window2.
 * Clicking a module button stores its name in select_chip and enables the port buttons that are
 * still free. Clicking a port button then shows that module's indicator for the port, counts it in
 * line_count and records it in the first or second slot: the lastline, chip and numeric code
 * fields. back_btn_Click undoes the most recent slot. Once both slots are filled, OK opens Window2
 * with both chips, both codes and the COM string, and closes this window. The two-int constructor
 * rebuilds the same state from codes, and Window_Loaded removes the system menu's Close command.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace SyriFen
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Number of occupied slots, from 0 to 2. The port handlers accept a placement only below
        /// 2, and line8 counts as two. back_btn_Click, and the enabling of ok_btn and back_btn, all
        /// depend on this value.
        /// </summary>
        private Int32 line_count = 0;
        /// <summary>
        /// Module name set by the last module button click and read by both port handlers. It is
        /// empty until a module button is clicked, and the empty name matches no case, so a port
        /// click then places nothing.
        /// </summary>
        private string select_chip = "";
        /// <summary>
        /// Name of the indicator control that fills slot 1, which back_btn_Click uses to know which
        /// control to hide. Empty means slot 1 is free, and the two-int constructor tests exactly
        /// that to choose a slot.
        /// </summary>
        private string lastline1 = "";
        /// <summary>
        /// Name of the indicator in slot 2. For line8 it holds line8_p2 while lastline1 holds
        /// line8_p1.
        /// </summary>
        private string lastline2 = "";
        /// <summary>
        /// Module names for slot 1 and slot 2, passed to Window2 in that order. A line8 placement
        /// sets only chip1, so chip2 stays empty.
        /// </summary>
        private string chip1 = "";
        private string chip2 = "";
        /// <summary>
        /// String handed unchanged to Window2. Only the string constructor sets it, so windows
        /// built by the other constructors pass an empty string.
        /// </summary>
        private string COM = "";
        /// <summary>
        /// Numeric codes for slot 1 and slot 2, as the port handlers assign them. The tens digit
        /// names the module: 1 clap, 2 line2, 3 far4, 4 line4, 5 optic4, 6 control, 7 fire. The
        /// units digit is 2 for a _p1 indicator and 1 for a _p2 indicator. line8 is the exception
        /// and is always stored as p1 = 81 with p2 = 82. A value of 0 marks a slot cleared by
        /// back_btn_Click.
        /// </summary>
        private int p1 = 0, p2 = 0;
        /// <summary>
        /// True while a module occupies port 2, that is, while a _p2 indicator has been shown.
        /// Module buttons leave port2_btn disabled while it is set, and back_btn_Click clears it
        /// when that placement is undone.
        /// </summary>
        private bool port2_select = false;
        /// <summary>
        /// Port 1 counterpart of port2_select, tied to the _p1 indicators and to port1_btn.
        /// </summary>
        private bool port1_select = false;
        
        /// <summary>
        /// Starts with nothing placed and an empty COM; all state comes from the field
        /// initializers.
        /// </summary>
        public Window1()
        {
            InitializeComponent();


        }

        /// <summary>
        /// Rebuilds a selection from two codes in the scheme described at p1 and p2. Each
        /// recognised code shows its indicator, flags its port, adds to line_count and fills the
        /// first free slot. Codes with no matching case, such as 0, change nothing except p1 and
        /// p2. None of the port handlers' refusal checks are made here. Only back_btn is enabled at
        /// the end, not ok_btn.
        /// </summary>
        public Window1(int pi1 = 0,int pi2 = 0)
        {
            InitializeComponent();

            // p1 and p2 hold the raw arguments, not the codes of whichever slot each one ends up
            // in. The clearing assignments are overwritten immediately.
            p1 = 0; p2 = 0;
            p1 = pi1;
            p2 = pi2;
            // Handles the first code. Each case shows the matching indicator and records the
            // module name, the indicator name, the count and the port flag.
            switch (pi1)
            {
                #region mode1
                // Code 42 is line4 on port 1. Every case below repeats this shape for its own
                // indicator: show it, fill the first free slot, count one, flag the port.
                case 42:
                    line4_p1.Visibility = Visibility.Visible;
                    // In this first switch lastline1 is always still empty, so a recognised pi1
                    // always goes to slot 1. The else branch matters only in the second switch.
                    if (lastline1 == "")
                    {
                        lastline1 = "line4_p1";
                        chip1 = "line4";
                    }
                    else
                    {
                        lastline2 = "line4_p1";
                        chip2 = "line4";
                    }
                    // With a single placement, back_btn_Click reads lastline1 to undo it.
                    line_count++;
                    port1_select = true;
                    break;
                // Code 41 is line4 on port 2, flagged in port2_select instead of port1_select.
                case 41:
                    line4_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        lastline1 = "line4_p2";
                        chip1 = "line4";
                    }
                    else
                    {
                        lastline2 = "line4_p2";
                        chip2 = "line4";
                    }
                    line_count++;
                    port2_select = true;
                    break;
                case 22:
                    line2_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "")
                    {
                        chip1 = "line2";
                        lastline1 = "line2_p1";
                    }
                    else
                    {
                        chip2 = "line2";
                        lastline2 = "line2_p1";
                    }
                    line_count++;
                    port1_select = true;

                    break;
                case 21:

                    line2_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "line2";
                        lastline1 = "line2_p2";
                    }
                    else
                    {
                        chip2 = "line2";
                        lastline2 = "line2_p2";
                    }
                    line_count++;
                    port2_select = true;

                    break;
                case 52:
                    optic4_p1.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "optic4";
                        lastline1 = "optic4_p1";
                    }
                    else
                    {
                        chip2 = "optic4";
                        lastline2 = "optic4_p1";
                    }
                    line_count++;
                    port1_select = true;

                    break;
                case 51:

                    optic4_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "optic4";
                        lastline1 = "optic4_p2";
                    }
                    else
                    {
                        chip2 = "optic4";
                        lastline2 = "optic4_p2";
                    }
                    line_count++;
                    port2_select = true;

                    break;
                // Clap has only a port 2 code, 11. This matches port1_btn_Click, which refuses
                // clap.
                case 11:

                    clap_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "clap";
                        lastline1 = "clap_p2";
                    }
                    else
                    {
                        chip2 = "clap";
                        lastline2 = "clap_p2";
                    }
                    line_count++;
                    port2_select = true;
                    break;
                case 32:
                    far4_p1.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "far4";
                        lastline1 = "far4_p1";
                    }
                    else
                    {
                        chip2 = "far4";
                        lastline2 = "far4_p1";
                    }
                    line_count++;
                    port1_select = true;
                    break;
                case 31:

                    far4_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "far4";
                        lastline1 = "far4_p2";
                    }
                    else
                    {
                        chip2 = "far4";
                        lastline2 = "far4_p2";
                    }
                    line_count++;
                    port2_select = true;

                    break;
                case 62:
                    control_p1.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "control";
                        lastline1 = "control_p1";
                    }
                    else
                    {
                        chip2 = "control";
                        lastline2 = "control_p1";
                    }
                    line_count++;
                    port1_select = true;
                    break;
                case 61:

                    control_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "control";
                        lastline1 = "control_p2";
                    }
                    else
                    {
                        chip2 = "control";
                        lastline2 = "control_p2";
                    }
                    line_count++;
                    port2_select = true;
                    break;
                case 72:
                    fire_p1.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "fire";
                        lastline1 = "fire_p1";
                    }
                    else
                    {
                        lastline2 = "fire_p1";
                        chip2 = "fire";
                    }
                    line_count++;
                    port1_select = true;
                    break;
                case 71:

                    fire_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "fire";
                        lastline1 = "fire_p2";
                    }
                    else
                    {
                        lastline2 = "fire_p2";
                        chip2 = "fire";
                    }
                    line_count++;
                    port2_select = true;

                    break;
                // Code 81 fills both slots at once: both line8 indicators, both port flags and a
                // count of 2. chip1 is set and chip2 is left empty, and one back click later
                // clears both slots together.
                case 81:
                    line8_p2.Visibility = Visibility.Visible;
                    line8_p1.Visibility = Visibility.Visible;

                    chip1 = "line8";
                    line_count++;
                    line_count++;
                    port2_select = true;
                    port1_select = true;
                    lastline1 = "line8_p1";
                    lastline2 = "line8_p2";
                    break;

                    #endregion
            }
            // The second code goes through the same cases. If pi1 matched, lastline1 is set and
            // this code lands in slot 2; if pi1 matched nothing, it takes slot 1. For example, pi1
            // = 0 with pi2 = 71 puts fire_p2 in slot 1 with chip1 = "fire", while p1 stays 0 and
            // p2 is 71. This switch has no case 81.
            switch (pi2)
            {
                #region mode2

                case 42:
                    line4_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "")
                    {
                        lastline1 = "line4_p1";
                        chip1 = "line4";
                    }
                    else
                    {
                        lastline2 = "line4_p1";
                        chip2 = "line4";
                    }
                    line_count++;
                    port1_select = true;
                    break;
                case 41:
                    line4_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        lastline1 = "line4_p2";
                        chip1 = "line4";
                    }
                    else
                    {
                        lastline2 = "line4_p2";
                        chip2 = "line4";
                    }
                    line_count++;
                    port2_select = true;
                    break;
                case 22:
                    line2_p1.Visibility = Visibility.Visible;
                    if (lastline1 == "")
                    {
                        chip1 = "line2";
                        lastline1 = "line2_p1";
                    }
                    else
                    {
                        chip2 = "line2";
                        lastline2 = "line2_p1";
                    }
                    line_count++;
                    port1_select = true;

                    break;
                case 21:

                    line2_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "line2";
                        lastline1 = "line2_p2";
                    }
                    else
                    {
                        chip2 = "line2";
                        lastline2 = "line2_p2";
                    }
                    line_count++;
                    port2_select = true;

                    break;
                case 52:
                    optic4_p1.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "optic4";
                        lastline1 = "optic4_p1";
                    }
                    else
                    {
                        chip2 = "optic4";
                        lastline2 = "optic4_p1";
                    }
                    line_count++;
                    port1_select = true;

                    break;
                case 51:

                    optic4_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "optic4";
                        lastline1 = "optic4_p2";
                    }
                    else
                    {
                        chip2 = "optic4";
                        lastline2 = "optic4_p2";
                    }
                    line_count++;
                    port2_select = true;

                    break;
                // Clap again appears only with its port 2 code.
                case 11:

                    clap_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "clap";
                        lastline1 = "clap_p2";
                    }
                    else
                    {
                        chip2 = "clap";
                        lastline2 = "clap_p2";
                    }
                    line_count++;
                    port2_select = true;
                    break;
                case 32:
                    far4_p1.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "far4";
                        lastline1 = "far4_p1";
                    }
                    else
                    {
                        chip2 = "far4";
                        lastline2 = "far4_p1";
                    }
                    line_count++;
                    port1_select = true;
                    break;
                case 31:

                    far4_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "far4";
                        lastline1 = "far4_p2";
                    }
                    else
                    {
                        chip2 = "far4";
                        lastline2 = "far4_p2";
                    }
                    line_count++;
                    port2_select = true;

                    break;
                case 62:
                    control_p1.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "control";
                        lastline1 = "control_p1";
                    }
                    else
                    {
                        chip2 = "control";
                        lastline2 = "control_p1";
                    }
                    line_count++;
                    port1_select = true;
                    break;
                case 61:

                    control_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "control";
                        lastline1 = "control_p2";
                    }
                    else
                    {
                        chip2 = "control";
                        lastline2 = "control_p2";
                    }
                    line_count++;
                    port2_select = true;
                    break;
                case 72:
                    fire_p1.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "fire";
                        lastline1 = "fire_p1";
                    }
                    else
                    {
                        lastline2 = "fire_p1";
                        chip2 = "fire";
                    }
                    line_count++;
                    port1_select = true;
                    break;
                case 71:

                    fire_p2.Visibility = Visibility.Visible;

                    if (lastline1 == "")
                    {
                        chip1 = "fire";
                        lastline1 = "fire_p2";
                    }
                    else
                    {
                        lastline2 = "fire_p2";
                        chip2 = "fire";
                    }
                    line_count++;
                    port2_select = true;

                    break;
                
                #endregion
            }
            // Any restored placement can be undone, so back_btn is enabled. ok_btn is left for the
            // port handlers to enable.
            if (line_count > 0)
                back_btn.IsEnabled = true;
        }
        /// <summary>
        /// Starts empty like the default constructor but keeps com. This is the only way COM gets a
        /// value for Window2 to receive.
        /// </summary>
        public Window1(string com)
        {
            InitializeComponent();
            COM = com;
        }
        /// <summary>
        /// Win32 system command identifier of the window menu's Close item.
        /// </summary>
        const uint SC_CLOSE = 0xF060;
        /// <summary>
        /// Returns the handle of the window's system menu. With revert false it returns the current
        /// menu for changing, rather than restoring the default one.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hwnd, bool revert);
        /// <summary>
        /// Removes an item from a menu. With flags 0 (MF_BYCOMMAND) the position argument is read
        /// as a command identifier, here SC_CLOSE.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool DeleteMenu(IntPtr hMenu, uint position, uint flags);

        /// <summary>
        /// Runs after the native window exists; WindowInteropHelper.Handle is zero before then, so
        /// this cannot be done in the constructor. Once Close is gone from the system menu,
        /// shutdown_btn and ok_btn, which both call Close, are left as the window's own ways to
        /// shut.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var hwnd = new WindowInteropHelper(this);
            var sysMenu = GetSystemMenu(hwnd.Handle, false);
            DeleteMenu(sysMenu, SC_CLOSE, 0);
        }

        /// <summary>
        /// The port handlers enable this button only at a count of 2, and back_btn_Click disables
        /// it below 2.
        /// </summary>
        private void ok_btn_Click(object sender, RoutedEventArgs e)
        {


            // Arguments follow slot order, not port order, so chip1 and p1 belong to whichever
            // module was placed first. After line4 on port 1 and then fire on port 2, this is
            // Window2("line4", "fire", 42, 71, COM). After line8 it is Window2("line8", "", 81,
            // 82, COM).
            Window2 w = new Window2(chip1, chip2, p1, p2, COM);

            w.Show();
            // Show returns at once for a modeless window, so Window2 is already open when this one
            // closes.
            Close();
        }

        /// <summary>
        /// Places the selected module on port 2. line8 needs both slots free and takes them
        /// together. Every other module needs its port 1 indicator Hidden, so a module never sits
        /// on both ports. A placement fills slot 1 or slot 2 depending on the count after
        /// incrementing. Whether or not anything is placed, both port buttons are then disabled, so
        /// the next placement needs a fresh module click.
        /// </summary>
        private void port2_btn_Click(object sender, RoutedEventArgs e)
        {
            // A full socket, at a count of 2, shows an error instead. The button disabling below
            // still runs.
            if (line_count < 2)
            {

                // An empty or unknown select_chip matches no case, so nothing is placed, yet
                // back_btn is still enabled below.
                switch (select_chip)
                {
                    case "line8":
                        // line8 needs both slots, so it is accepted only at a count of 0.
                        if (line_count < 1)
                        {
                            line8_p2.Visibility = Visibility.Visible;
                            line8_p1.Visibility = Visibility.Visible;
                            lastline1 = "line8_p1";
                            lastline2 = "line8_p2";
                            port2_select = true;
                            port1_select = true;
                            // line8 always stores 81 in p1 and 82 in p2, whichever port button was
                            // clicked.
                            p1 = 81;
                            p2 = 82;
                            chip1 = "line8";


                            line_count++;
                            // Two increments take the count straight from 0 to 2, so ok_btn is
                            // enabled at the end of this handler.
                            line_count++;
                        }
                        else
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        break;
                    case "line4":
                        // A module already shown on port 1 cannot also go on port 2. Any
                        // visibility other than Hidden counts as shown, and back_btn_Click sets
                        // removed indicators back to Hidden, so an undone module can be placed
                        // again.
                        if (line4_p1.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            line4_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            // Incremented before the test, so 1 means this is the first placement,
                            // going to slot 1, and 2 means the second, going to slot 2.
                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "line4_p2";
                                // 41 is the port 2 code for line4. p2 gets the same value when
                                // this is the second placement.
                                p1 = 41;
                                chip1 = "line4";
                            }
                            else
                            {
                                lastline2 = "line4_p2";
                                p2 = 41;
                                chip2 = "line4";
                            }
                        }
                        break;
                    case "line2":
                        if (line2_p1.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            line2_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "line2_p2";
                                p1 = 21;
                                chip1 = "line2";
                            }
                            else
                            {
                                lastline2 = "line2_p2";
                                p2 = 21;
                                chip2 = "line2";
                            }
                        }
                        break;
                    case "optic4":
                        if (optic4_p1.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            optic4_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "optic4_p2";
                                p1 = 51;
                                chip1 = "optic4";
                            }
                            else
                            {
                                lastline2 = "optic4_p2";
                                p2 = 51;
                                chip2 = "optic4";
                            }
                        }
                        break;
                    case "clap":
                        if (clap_p1.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب کنید", "خطا", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            // Port 2 is the only port on which clap is ever placed; its code is
                            // 11.
                            clap_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;


                            if (line_count == 1)
                            {
                                lastline1 = "clap_p2";
                                p1 = 11;
                                chip1 = "clap";
                            }
                            else
                            {
                                lastline2 = "clap_p2";
                                p2 = 11;
                                chip2 = "clap";
                            }
                        }
                        break;
                    case "far4":
                        if (far4_p1.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            far4_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;


                            if (line_count == 1)
                            {
                                lastline1 = "far4_p2";
                                p1 = 31;
                                chip1 = "far4";
                            }
                            else
                            {
                                lastline2 = "far4_p2";
                                p2 = 31;
                                chip2 = "far4";
                            }
                        }
                        break;
                    case "control":
                        if (control_p1.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            control_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "control_p2";
                                p1 = 61;
                                chip1 = "control";
                            }
                            else
                            {
                                lastline2 = "control_p2";
                                p2 = 61;
                                chip2 = "control";
                            }
                        }
                        break;
                    case "fire":
                        if (fire_p1.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            fire_p2.Visibility = Visibility.Visible;
                            port2_select = true;
                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "fire_p2";
                                p1 = 71;
                                chip1 = "fire";
                            }
                            else
                            {
                                lastline2 = "fire_p2";
                                p2 = 71;
                                chip2 = "fire";
                            }
                        }
                        break;
                }
                // Enabled even when the switch refused or matched nothing. At a count of 0,
                // back_btn_Click then only disables it again.
                back_btn.IsEnabled = true;
            }
            else System.Windows.MessageBox.Show("شما نميتوانيد ماژول هاي بيشتري را به اين سوكت وصل كنيد", "خطا", MessageBoxButton.OK, MessageBoxImage.Hand);

            // Both port buttons go off after every click, whether placed or refused. A module
            // button re-enables only the ports whose flag is still false.
            port1_btn.IsEnabled = false;
            port2_btn.IsEnabled = false;

            // Only a full pair allows OK.
            if (line_count == 2)
                ok_btn.IsEnabled = true;
        }

        /// <summary>
        /// Mirror of port2_btn_Click for port 1. It guards against the module's _p2 indicator, uses
        /// the port 1 codes ending in 2, and refuses clap outright with a warning. It has the same
        /// capacity check, slot choice and button handling.
        /// </summary>
        private void port1_btn_Click(object sender, RoutedEventArgs e)
        {
            if (line_count < 2)
            {
                switch (select_chip)
                {
                    case "line8":
                        // line8 is handled exactly as on port 2, with the same codes 81 and 82.
                        if (line_count < 1)
                        {
                            line8_p2.Visibility = Visibility.Visible;
                            line8_p1.Visibility = Visibility.Visible;
                            lastline1 = "line8_p1";
                            lastline2 = "line8_p2";
                            p1 = 81;
                            p2 = 82;
                            chip1 = "line8";
                            port2_select = true;
                            port1_select = true;

                            line_count++;
                            line_count++;
                        }
                        else
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        break;
                    case "line4":
                        // A module already shown on port 2 cannot also go on port 1.
                        if (line4_p2.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            line4_p1.Visibility = Visibility.Visible;
                            port1_select = true;

                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "line4_p1";
                                // 42 is the port 1 code for line4. Every module except line8 uses
                                // a units digit of 2 on port 1.
                                p1 = 42;
                                chip1 = "line4";
                            }
                            else
                            {
                                lastline2 = "line4_p1";
                                p2 = 42;
                                chip2 = "line4";
                            }
                        }
                        break;
                    case "line2":
                        if (line2_p2.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            line2_p1.Visibility = Visibility.Visible;
                            port1_select = true;

                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "line2_p1";
                                p1 = 22;
                                chip1 = "line2";
                            }
                            else
                            {
                                lastline2 = "line2_p1";
                                p2 = 22;
                                chip2 = "line2";
                            }
                        }
                        break;
                    case "optic4":
                        if (optic4_p2.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            optic4_p1.Visibility = Visibility.Visible;
                            port1_select = true;

                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "optic4_p1";
                                p1 = 52;
                                chip1 = "optic4";
                            }
                            else
                            {
                                lastline2 = "optic4_p1";
                                p2 = 52;
                                chip2 = "optic4";
                            }
                        }
                        break;
                    case "clap":
                        // Clap is never placed on port 1. Nothing changes, but back_btn is still
                        // enabled and both port buttons are still disabled below.
                        System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را به سوکت 1 وصل کنید, شما باید آن را به سوکت شماره دو وصل کنید", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        break;
                    case "far4":
                        if (far4_p2.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            far4_p1.Visibility = Visibility.Visible;
                            port1_select = true;

                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "far4_p1";
                                p1 = 32;
                                chip1 = "far4";
                            }
                            else
                            {
                                lastline2 = "far4_p1";
                                p2 = 32;
                                chip2 = "far4";
                            }
                        }
                        break;
                    case "control":
                        if (control_p2.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            control_p1.Visibility = Visibility.Visible;
                            port1_select = true;

                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "control_p1";
                                p1 = 62;
                                chip1 = "control";
                            }
                            else
                            {
                                lastline2 = "control_p1";
                                p2 = 62;
                                chip2 = "control";
                            }
                        }
                        break;
                    case "fire":
                        if (fire_p2.Visibility != Visibility.Hidden)
                        {
                            System.Windows.MessageBox.Show("شما نميتوانيد اين ماژول را انتخاب كنيد", "اخطار", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            fire_p1.Visibility = Visibility.Visible;
                            port1_select = true;

                            line_count++;

                            if (line_count == 1)
                            {
                                lastline1 = "fire_p1";
                                p1 = 72;
                                chip1 = "fire";
                            }
                            else
                            {
                                lastline2 = "fire_p1";
                                p2 = 72;
                                chip2 = "fire";
                            }
                        }
                        break;
                  
                }
                // Enabled even when nothing was placed, as in port2_btn_Click.
                back_btn.IsEnabled = true;
            }

            else System.Windows.MessageBox.Show("شما نميتوانيد ماژول هاي بيشتري را به اين سوكت وصل كنيد", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            // The next placement needs another module button click first.
            port1_btn.IsEnabled = false;
            port2_btn.IsEnabled = false;

            if (line_count == 2)
                ok_btn.IsEnabled = true;
        }

        /// <summary>
        /// Chooses line8 as the pending module and offers each port not yet taken. Ports already
        /// flagged stay disabled, and this handler never disables a button itself.
        /// </summary>
        private void line8_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "line8";

            // For line8 a single free port is still offered, but the port handler refuses it
            // because line8 needs a count of 0.
            if (!port1_select)
                port1_btn.IsEnabled = true;

            if (!port2_select)
                port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Same as line8_btn_Click with line4 as the pending module.
        /// </summary>
        private void line4_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "line4";

            if (!port1_select)
                port1_btn.IsEnabled = true;

            if (!port2_select)
                port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Same pattern with line2 as the pending module.
        /// </summary>
        private void line2_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "line2";

            if (!port1_select)
                port1_btn.IsEnabled = true;

            if (!port2_select)
                port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Same pattern with optic4 as the pending module.
        /// </summary>
        private void optic4_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "optic4";

            if (!port1_select)
                port1_btn.IsEnabled = true;

            if (!port2_select)
                port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Same pattern with clap. Port 1 may be offered, but port1_btn_Click refuses clap there.
        /// </summary>
        private void clap_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "clap";

            if (!port1_select)
                port1_btn.IsEnabled = true;

            if (!port2_select)
                port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Same pattern with far4 as the pending module.
        /// </summary>
        private void far4_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "far4";

            if (!port1_select)
                port1_btn.IsEnabled = true;

            if (!port2_select)
                port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Same pattern with control as the pending module.
        /// </summary>
        private void control_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "control";

            if (!port1_select)
                port1_btn.IsEnabled = true;

            if (!port2_select)
                port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Same pattern with fire as the pending module.
        /// </summary>
        private void fire_btn_Click(object sender, RoutedEventArgs e)
        {
            select_chip = "fire";

            if (!port1_select)
                port1_btn.IsEnabled = true;

            if (!port2_select)
                port2_btn.IsEnabled = true;
        }

        /// <summary>
        /// Undoes the most recent placement, chosen by the count. At 1 it reads lastline1 and
        /// clears slot 1, and at 2 it reads lastline2 and clears slot 2; line8 clears both slots at
        /// once. It hides the indicator and resets the port flag, the slot's name, chip and code,
        /// and the count, so the module can be placed again. Port buttons are not re-enabled here;
        /// a module button click does that.
        /// </summary>
        private void back_btn_Click(object sender, RoutedEventArgs e)
        {
            // At a count of 0 neither branch runs, and only the button states below change.
            if (line_count == 1)
            {
                // Slot 1 never holds line8 on its own, since line8 always fills both slots, so
                // line8 has no case here.
                switch (lastline1)
                {
                    // Resets p1 rather than p2 because this is slot 1; the count drops back to 0.
                    case "line4_p2":
                        line4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        line_count--;
                        lastline1 = "";
                        chip1 = "";
                        break;
                    case "line4_p1":
                        line4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "line2_p2":
                        line2_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "line2_p1":
                        line2_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "optic4_p2":
                        optic4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "optic4_p1":
                        optic4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "clap_p2":
                        clap_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "clap_p1":
                        clap_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "control_p2":
                        control_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "control_p1":
                        control_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "far4_p2":
                        far4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "far4_p1":
                        far4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "fire_p2":
                        fire_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                    case "fire_p1":
                        fire_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        line_count--;
                        break;
                }
            }
            else if (line_count == 2)
            {
                // lastline2 holds the second placement, or line8_p2 when line8 fills both slots.
                switch (lastline2)
                {
                    // Either line8 name clears both indicators, both port flags, both slots and
                    // both codes, taking the count from 2 to 0.
                    case "line8_p2":
                        line8_p2.Visibility = Visibility.Hidden;
                        line8_p1.Visibility = Visibility.Hidden;
                        port2_select = false;
                        port1_select = false;
                        p2 = 0;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        lastline2 = "";
                        chip2 = "";
                        line_count --;
                        line_count--;
                        break;
                    case "line8_p1":
                        line8_p2.Visibility = Visibility.Hidden;
                        line8_p1.Visibility = Visibility.Hidden;
                        port2_select = false;
                        port1_select = false;
                        p2 = 0;
                        p1 = 0;
                        lastline1 = "";
                        chip1 = "";
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        line_count--;
                        break;



                    // Clears only slot 2. Slot 1 and its port flag stay, so the count drops to 1
                    // and the next back click clears slot 1.
                    case "line4_p2":
                        line4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        break;
                    case "line4_p1":
                        line4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        break;
                    case "line2_p2":
                        line2_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        break;
                    case "line2_p1":
                        line2_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        break;
                    case "optic4_p2":
                        optic4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        break;
                    case "optic4_p1":
                        optic4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        break;
                    case "clap_p2":
                        clap_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        break;
                    case "clap_p1":
                        clap_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        break;
                    case "control_p2":
                        control_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        break;
                    case "control_p1":
                        control_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        line_count--;
                        break;
                    case "far4_p2":
                        far4_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        line_count--;
                        p2 = 0;
                        lastline2 = "";
                        chip2 = "";
                        break;
                    case "far4_p1":
                        far4_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        line_count--;
                        lastline2 = "";
                        chip2 = "";
                        p2 = 0;
                        break;
                    case "fire_p2":
                        fire_p2.Visibility = Visibility.Hidden;
                        port2_select = false;
                        line_count--;
                        lastline2 = "";
                        chip2 = "";
                        p2 = 0;
                        break;
                    case "fire_p1":
                        fire_p1.Visibility = Visibility.Hidden;
                        port1_select = false;
                        line_count--;
                        lastline2 = "";
                        chip2 = "";
                        p2 = 0;
                        break;



                }
            }
            // Below 2 there is no full pair, so OK is no longer allowed.
            if (line_count < 2) ok_btn.IsEnabled = false;

            // Nothing is left to undo.
            if (line_count == 0)
                back_btn.IsEnabled = false;
        }

        /// <summary>
        /// Asks for confirmation in a Yes/No box and closes only this window on Yes. No leaves
        /// every field and control as it was.
        /// </summary>
        private void shutdown_btn_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show("براي خروج اطمينان داريد؟", "ساینا", MessageBoxButton.YesNo, MessageBoxImage.Question)
                == MessageBoxResult.Yes)
            {
                Close();
            }
        }
    }
}
