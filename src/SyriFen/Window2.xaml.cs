/*
 * Hosts a WPF editor in which a robot program is assembled row by row from combo-box choices,
 * saved to and opened from text files, compiled, and sent byte by byte to a serial port. Choosing
 * a command in command_cmbo fills the parameter combos. add_btn_Click then calls getCommand for
 * the Persian display text and getCommand2 for the English source line, and stores both in a
 * Class2 row of list, which the ListBox shows through a LINQ query rebound after every edit.
 * itemsToCode joins the rows' source lines with '\r' into code; the save paths write it, and the
 * load path lowercases and compiles it. Opening runs the other way through codeToItems, nexttoken
 * and getPersian, while lastCode and lastPath track the saved state so open and close can offer to
 * save. After a successful compile, timer1_Tick sends program through serialPort one byte per
 * tick, sharing pc, sendPc and sendState as its progress.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Threading;

namespace SyriFen
{
    /// <summary>
    /// Interaction logic for Window2.xaml
    /// </summary>
    public partial class Window2 : Window
    {
        /// <summary>
        /// pc holds the end position of the compiled program as reported by the compiler, plus 8 on
        /// the DoAction path. sendPc counts the bytes timer1_Tick has already written, with 0
        /// meaning the leading header byte is next. sendState records which of the two trailing
        /// writes comes next once sendPc has passed pc.
        /// </summary>
        private int pc, sendPc, sendState;
        /// <summary>
        /// Byte program taken from the compiler's BinaryProgram just before sending; timer1_Tick
        /// reads elements 0 to pc - 1 from it, one per tick, in ascending order.
        /// </summary>
        byte[] program;
        /// <summary>
        /// Port used for sending. Window_Loaded creates it without opening it, load_btn_Click and
        /// DoAction open it, and Com_btn_Click replaces it. When Com_btn_Click sets it to null, the
        /// load path still compiles and runs the send timer, but every write is skipped by the null
        /// checks in timer1_Tick.
        /// </summary>
        System.IO.Ports.SerialPort serialPort;

        /// <summary>
        /// 1:حسگر 2 خط بالا
        /// </summary>
        public string command1 = "";

        /// <summary>
        /// 2:حسگر 2 خط پایین
        /// </summary>
        public string command2 = "";

        /// <summary>
        /// 1:حسگر 2 خط بالا
        /// </summary>
        public string port1 = "";

        /// <summary>
        /// 2:حسگر 2 خط پایین
        /// </summary>
        public string port2 = "";

        /// <summary>
        /// Numeric codes passed in through the constructor. DoAction hands them to the compiler,
        /// the assignment command (index 10) turns them into sensor names such as 4line for 41 or
        /// 42, and back_btn_Click passes them on to Window1 unchanged.
        /// </summary>
        public int p1 = 0;
        public int p2 = 0;
        /// <summary>
        /// Program text in source form: one command per line, each followed by '\r'. itemsToCode
        /// rebuilds it from the rows, opening a file fills it from disk, and both load paths
        /// lowercase it before compiling, so its content depends on which of these ran last.
        /// </summary>
        private string code = "";
        /// <summary>
        /// Name of the last action chosen from a keyboard command; HelpExecuted sets it and passes
        /// the same string straight to DoAction.
        /// </summary>
        public string action = "";
        /// <summary>
        /// Copy of code as last saved or opened. Open and close compare a fresh itemsToCode result
        /// with it to decide whether to offer saving, so it is refreshed after each successful
        /// write or read; a program that was never saved compares against the initial empty string.
        /// </summary>
        private string lastCode = "";
        /// <summary>
        /// Path of the file last saved or opened. An empty value makes the save paths show a dialog
        /// first; otherwise they overwrite this file with FileMode.Create, which truncates it
        /// before writing.
        /// </summary>
        private string lastPath = "";

        /// <summary>
        /// پورت انتخاب شده
        /// </summary>
        private string Select_COM = "COM20";

        /// <summary>
        /// The instance made here is never started in this file; the load paths replace it with a
        /// new timer, wired to timer1_Tick, whenever no send is running.
        /// </summary>
        private DispatcherTimer timer1 = new DispatcherTimer();
        /// <summary>
        /// Both dialogs are reused across calls, so settings from one use carry over to the next;
        /// each save or open sets Filter again, and most save paths also reset FileName and
        /// DefaultExt.
        /// </summary>
        protected SaveFileDialog saveFileDialog1 = new SaveFileDialog();
        protected OpenFileDialog openFileDialog1 = new OpenFileDialog();
        /// <summary>
        /// Backing store for the program rows, in display order. The ListBox is bound to a LINQ
        /// query over it; since List&lt;T&gt; raises no change notifications, every edit assigns
        /// ItemsSource a new query so the box re-reads the list.
        /// </summary>
        List<Class2> list = new List<Class2>();
        List<Class2> list2 = new List<Class2>();
        /// <summary>
        /// Id counter for rows. add_btn_Click increments it before use, so the first added row gets
        /// Id 0, and codeToItems assigns and advances it while loading. tab_btn_Click and
        /// undotab_btn_Click locate a row by this Id through SelectedValue, so row Ids need to be
        /// distinct within list.
        /// </summary>
        private int ind = -1;
    
        /// <summary>
        /// Parameterless constructor: it only creates the window's controls, leaving portName at
        /// "COM20", both sensor strings empty, p1 and p2 at 0, and the ListBox without the display
        /// and value paths set by the other constructor.
        /// </summary>
        public Window2()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Port name used when Window_Loaded creates serialPort; a non-empty com argument replaces
        /// it at construction, and Com_btn_Click overwrites it with the user's later choice.
        /// </summary>
        private string portName = "COM20";

        /// <param name="chip1">1:حسگر 2 خط بالا</param>
        /// <param name="chip2">2:حسگر 2 خط پایین</param>
        /// <param name="pi1">1:تابع port1</param>
        /// <param name="pi2">2:تابع port2</param>
        /// <param name="com">نام پورت</param>
        public Window2(string chip1 = "", string chip2 = "", 
            int pi1 = 0, int pi2 = 0, string com = "")
        {
            
            // An empty com argument keeps the "COM20" default.
            if (com != "") portName = com;
            command1 = chip1;
            command2 = chip2;
            p1 = pi1;
            p2 = pi2;
            // Controls exist only after InitializeComponent, so the ListBox setup below must
            // follow it; the fields assigned above are not read until Window_Loaded and the event
            // handlers run.
            InitializeComponent();
            // Rows show their Name, the Persian display text, while SelectedValue yields their Id,
            // which the tab buttons use to find the matching row in list.
            this.listBoxCode.DisplayMemberPath = "Name";
            this.listBoxCode.SelectedValuePath = "Id";
            // Binds the ListBox to the still-empty list; every later edit rebuilds a query of the
            // same shape and assigns it again.
            IEnumerable<Class2> query1 = from a in list select a;
            listBoxCode.ItemsSource = query1;
        }

       #region Command

        /// <summary>
        /// Lets every keyboard command routed to this handler run at any time, with no state
        /// checks.
        /// </summary>
        private void HelpCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {

            e.CanExecute = true;
        }

        /// <summary>
        /// The command parameter text picks the action; any text not listed leaves action unchanged
        /// and does nothing, and each listed case goes through DoAction rather than the button
        /// handlers.
        /// </summary>
        private void HelpExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            switch (e.Parameter.ToString())
            {
                case "Ctrl + n":
                    action = "new";
                    DoAction(action);
                    break;
                case "Ctrl + o":
                    action = "open";
                    DoAction(action);
                    break;
                case "Ctrl + s":
                    action = "save";
                    DoAction(action);
                    break;
                case "F5":
                    action = "load";
                    DoAction(action);
                    break;
                case "F12":
                    action = "saveas";
                    DoAction(action);
                    break;
            }

        }
        #endregion

        /// <summary>
        /// Prevent closing at the start
        /// جلوگیری از بستن در اغاز
        /// </summary>
        /// 
        #region LoadWindow
        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hwnd, bool revert);

        [DllImport("user32.dll")]
        static extern bool DeleteMenu(IntPtr hMenu, uint position, uint flags);

        const uint SC_CLOSE = 0xF060;

        /// <summary>
        /// Runs once the window has a native handle, which the system-menu calls need. It removes
        /// Close from the system menu, prepares the serial port settings without opening the port,
        /// and appends sensor entries to command_cmbo according to command1 and command2.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Get the handle of this window.
            var hwnd = new System.Windows.Interop.WindowInteropHelper(this);
            // Passing false returns the window's own system menu for editing instead of restoring
            // the default one.
            IntPtr sysMenu = GetSystemMenu(hwnd.Handle, false);
            // Flag 0 looks SC_CLOSE up by command id. Removing it disables the title-bar close
            // button, so leaving the window goes through Close_btn_Click and its save prompt, or
            // through the back button.
            DeleteMenu(sysMenu, SC_CLOSE, 0);
            // 4800 baud with no parity and one stop bit; with the default 8 data bits plus a start
            // bit each byte takes 10 bit times, about 2.1 ms on the line. Opening is left to the
            // load and port-selection paths, so a missing port surfaces only when loading.
            serialPort = new System.IO.Ports.SerialPort(portName);
            serialPort.BaudRate = 4800;
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;
           
            // Adds the entry for the first sensor code after the fixed command entries. These
            // appended items are plain strings, so command_cmbo_SelectionChanged and both command
            // builders recognise them by text rather than by index. "line2" adds two entries, and
            // an unrecognised or empty code adds none.
            switch (command1)
            {

                case "line8": command_cmbo.Items.Add("حسگر 7 خط"); break;
                case "line4": command_cmbo.Items.Add("حسگر 4 خط"); break;
                case "line2":
                    command_cmbo.Items.Add("حسگر 2 خط");
                    command_cmbo.Items.Add("حسگر 2 نور");
                    break;
                case "optic4": command_cmbo.Items.Add("حسگر 4 نور"); break;
                case "clap": command_cmbo.Items.Add("حسگر كلپ"); break;
                case "control": command_cmbo.Items.Add("دسته كنترل"); break;
                case "fire": command_cmbo.Items.Add("حسگر 4 آتش"); break;
                case "far4": command_cmbo.Items.Add("حسگر پراكسيميتي"); break;

            }
            // Same mapping for the second sensor code; when both codes are equal the same entries
            // appear twice, and both copies behave identically because they are matched by text.
            switch (command2)
            {

                case "line8": command_cmbo.Items.Add("حسگر 7 خط"); break;
                case "line4": command_cmbo.Items.Add("حسگر 4 خط"); break;
                case "line2":
                    command_cmbo.Items.Add("حسگر 2 خط");
                    command_cmbo.Items.Add("حسگر 2 نور");
                    break;
                case "optic4": command_cmbo.Items.Add("حسگر 4 نور"); break;
                case "clap": command_cmbo.Items.Add("حسگر كلپ"); break;
                case "control": command_cmbo.Items.Add("دسته كنترل"); break;
                case "fire": command_cmbo.Items.Add("حسگر 4 آتش"); break;
                case "far4": command_cmbo.Items.Add("حسگر پراكسيميتي"); break;

            }
        }
        #endregion

        /// <summary>
        /// Closes the port if one exists, then closes this window before showing Window1 modally
        /// with the same p1 and p2; ShowDialog blocks this handler until that window is closed.
        /// </summary>
        private void back_btn_Click(object sender, RoutedEventArgs e)
        {
            if (serialPort != null)
                serialPort.Close();
            Window1 w1 = new Window1(p1, p2);
            this.Close();
            w1.ShowDialog();
        }

        /// <summary>
        /// set visibility for parameter 
        /// نمایش واسط متناسب با دستور انتخاب شده
        /// </summary>
        private void command_cmbo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Resets every parameter control, hiding it and clearing its items or text, before
            // filling only the ones the new command needs, so values left from the previous
            // command cannot reach getCommand or getCommand2.
            param1_cmbo.Visibility = System.Windows.Visibility.Hidden;
            param2_cmbo.Visibility = System.Windows.Visibility.Hidden;
            param3_cmbo.Visibility = System.Windows.Visibility.Hidden;
            param_txb_1.Text = string.Empty;
            param_txb_1.Visibility = System.Windows.Visibility.Hidden;
            param1_cmbo.Items.Clear();
            param2_cmbo.Items.Clear();
            param3_cmbo.Items.Clear();
            {
                param_txb.Visibility = System.Windows.Visibility.Hidden;
                param_txb.Text = "";
                param_txb2.Visibility = System.Windows.Visibility.Hidden;
                param_txb2.Text = "";
                param_txb2_1.Visibility = System.Windows.Visibility.Hidden;
                param_txb2_1.Text = "";
                param_txb3_1.Visibility = System.Windows.Visibility.Hidden;
                param_txb3_1.Text = "";
                param_txb3.Clear();
                param_txb3.Visibility = System.Windows.Visibility.Hidden;
                // Indices 0 to 14 are the fixed command entries; appended sensor entries have
                // higher indices, match no case here and are handled by the text checks after this
                // block. In most register lists R.01 to R.20 fill indices 0 to 19 and "..." sits
                // at index 20, the index the param*_cmbo handlers watch to switch to a free-text
                // box.
                switch (command_cmbo.SelectedIndex)
                {
                    case 0:		//برو به
                        param_txb.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Comparison: left register, one of six operators, then a right register or
                    // "..." at index 20 for a typed value; the builders turn a complete choice
                    // into "if R.01 == R.02 then" and its Persian display form.
                    case 1:   //اگر
                        param1_cmbo.Items.Add("R.01");
                        param1_cmbo.Items.Add("R.02");
                        param1_cmbo.Items.Add("R.03");
                        param1_cmbo.Items.Add("R.04");
                        param1_cmbo.Items.Add("R.05");
                        param1_cmbo.Items.Add("R.06");
                        param1_cmbo.Items.Add("R.07");
                        param1_cmbo.Items.Add("R.08");
                        param1_cmbo.Items.Add("R.09");
                        param1_cmbo.Items.Add("R.10");
                        param1_cmbo.Items.Add("R.11");
                        param1_cmbo.Items.Add("R.12");
                        param1_cmbo.Items.Add("R.13");
                        param1_cmbo.Items.Add("R.14");
                        param1_cmbo.Items.Add("R.15");
                        param1_cmbo.Items.Add("R.16");
                        param1_cmbo.Items.Add("R.17");
                        param1_cmbo.Items.Add("R.18");
                        param1_cmbo.Items.Add("R.19");
                        param1_cmbo.Items.Add("R.20");
                        param2_cmbo.Items.Add("==");
                        param2_cmbo.Items.Add("!=");
                        param2_cmbo.Items.Add("<");
                        param2_cmbo.Items.Add("<=");
                        param2_cmbo.Items.Add(">");
                        param2_cmbo.Items.Add("=>");
                        param3_cmbo.Items.Add("R.01");
                        param3_cmbo.Items.Add("R.02");
                        param3_cmbo.Items.Add("R.03");
                        param3_cmbo.Items.Add("R.04");
                        param3_cmbo.Items.Add("R.05");
                        param3_cmbo.Items.Add("R.06");
                        param3_cmbo.Items.Add("R.07");
                        param3_cmbo.Items.Add("R.08");
                        param3_cmbo.Items.Add("R.09");
                        param3_cmbo.Items.Add("R.10");
                        param3_cmbo.Items.Add("R.11");
                        param3_cmbo.Items.Add("R.12");
                        param3_cmbo.Items.Add("R.13");
                        param3_cmbo.Items.Add("R.14");
                        param3_cmbo.Items.Add("R.15");
                        param3_cmbo.Items.Add("R.16");
                        param3_cmbo.Items.Add("R.17");
                        param3_cmbo.Items.Add("R.18");
                        param3_cmbo.Items.Add("R.19");
                        param3_cmbo.Items.Add("R.20");
                        param3_cmbo.Items.Add("...");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param3_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Side and on/off state; both lists hold two entries, so the free-text switch
                    // at index 20 cannot trigger for this command.
                    case 2:                                     // حسگر تماس
                        param1_cmbo.Items.Add("چپ");
                        param1_cmbo.Items.Add("راست");
                        param2_cmbo.Items.Add("روشن");
                        param2_cmbo.Items.Add("خاموش");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // No parameter controls are shown for index 3; the command text comes from the
                    // entry alone.
                    case 3:
                        break;
                    // Three register lists; only the third ends with "...", so only its operand
                    // can be typed, while the first two must be registers.
                    case 4:
                        param1_cmbo.Items.Add("R.01");
                        param1_cmbo.Items.Add("R.02");
                        param1_cmbo.Items.Add("R.03");
                        param1_cmbo.Items.Add("R.04");
                        param1_cmbo.Items.Add("R.05");
                        param1_cmbo.Items.Add("R.06");
                        param1_cmbo.Items.Add("R.07");
                        param1_cmbo.Items.Add("R.08");
                        param1_cmbo.Items.Add("R.09");
                        param1_cmbo.Items.Add("R.10");
                        param1_cmbo.Items.Add("R.11");
                        param1_cmbo.Items.Add("R.12");
                        param1_cmbo.Items.Add("R.13");
                        param1_cmbo.Items.Add("R.14");
                        param1_cmbo.Items.Add("R.15");
                        param1_cmbo.Items.Add("R.16");
                        param1_cmbo.Items.Add("R.17");
                        param1_cmbo.Items.Add("R.18");
                        param1_cmbo.Items.Add("R.19");
                        param1_cmbo.Items.Add("R.20");
                        param2_cmbo.Items.Add("R.01");
                        param2_cmbo.Items.Add("R.02");
                        param2_cmbo.Items.Add("R.03");
                        param2_cmbo.Items.Add("R.04");
                        param2_cmbo.Items.Add("R.05");
                        param2_cmbo.Items.Add("R.06");
                        param2_cmbo.Items.Add("R.07");
                        param2_cmbo.Items.Add("R.08");
                        param2_cmbo.Items.Add("R.09");
                        param2_cmbo.Items.Add("R.10");
                        param2_cmbo.Items.Add("R.11");
                        param2_cmbo.Items.Add("R.12");
                        param2_cmbo.Items.Add("R.13");
                        param2_cmbo.Items.Add("R.14");
                        param2_cmbo.Items.Add("R.15");
                        param2_cmbo.Items.Add("R.16");
                        param2_cmbo.Items.Add("R.17");
                        param2_cmbo.Items.Add("R.18");
                        param2_cmbo.Items.Add("R.19");
                        param2_cmbo.Items.Add("R.20");
                        param3_cmbo.Items.Add("R.01");
                        param3_cmbo.Items.Add("R.02");
                        param3_cmbo.Items.Add("R.03");
                        param3_cmbo.Items.Add("R.04");
                        param3_cmbo.Items.Add("R.05");
                        param3_cmbo.Items.Add("R.06");
                        param3_cmbo.Items.Add("R.07");
                        param3_cmbo.Items.Add("R.08");
                        param3_cmbo.Items.Add("R.09");
                        param3_cmbo.Items.Add("R.10");
                        param3_cmbo.Items.Add("R.11");
                        param3_cmbo.Items.Add("R.12");
                        param3_cmbo.Items.Add("R.13");
                        param3_cmbo.Items.Add("R.14");
                        param3_cmbo.Items.Add("R.15");
                        param3_cmbo.Items.Add("R.16");
                        param3_cmbo.Items.Add("R.17");
                        param3_cmbo.Items.Add("R.18");
                        param3_cmbo.Items.Add("R.19");
                        param3_cmbo.Items.Add("R.20");
                        param3_cmbo.Items.Add("...");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param3_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Same three-list layout as index 4, with only the third operand open to typed
                    // input.
                    case 5:
                        param1_cmbo.Items.Add("R.01");
                        param1_cmbo.Items.Add("R.02");
                        param1_cmbo.Items.Add("R.03");
                        param1_cmbo.Items.Add("R.04");
                        param1_cmbo.Items.Add("R.05");
                        param1_cmbo.Items.Add("R.06");
                        param1_cmbo.Items.Add("R.07");
                        param1_cmbo.Items.Add("R.08");
                        param1_cmbo.Items.Add("R.09");
                        param1_cmbo.Items.Add("R.10");
                        param1_cmbo.Items.Add("R.11");
                        param1_cmbo.Items.Add("R.12");
                        param1_cmbo.Items.Add("R.13");
                        param1_cmbo.Items.Add("R.14");
                        param1_cmbo.Items.Add("R.15");
                        param1_cmbo.Items.Add("R.16");
                        param1_cmbo.Items.Add("R.17");
                        param1_cmbo.Items.Add("R.18");
                        param1_cmbo.Items.Add("R.19");
                        param1_cmbo.Items.Add("R.20");
                        param2_cmbo.Items.Add("R.01");
                        param2_cmbo.Items.Add("R.02");
                        param2_cmbo.Items.Add("R.03");
                        param2_cmbo.Items.Add("R.04");
                        param2_cmbo.Items.Add("R.05");
                        param2_cmbo.Items.Add("R.06");
                        param2_cmbo.Items.Add("R.07");
                        param2_cmbo.Items.Add("R.08");
                        param2_cmbo.Items.Add("R.09");
                        param2_cmbo.Items.Add("R.10");
                        param2_cmbo.Items.Add("R.11");
                        param2_cmbo.Items.Add("R.12");
                        param2_cmbo.Items.Add("R.13");
                        param2_cmbo.Items.Add("R.14");
                        param2_cmbo.Items.Add("R.15");
                        param2_cmbo.Items.Add("R.16");
                        param2_cmbo.Items.Add("R.17");
                        param2_cmbo.Items.Add("R.18");
                        param2_cmbo.Items.Add("R.19");
                        param2_cmbo.Items.Add("R.20");
                        param3_cmbo.Items.Add("R.01");
                        param3_cmbo.Items.Add("R.02");
                        param3_cmbo.Items.Add("R.03");
                        param3_cmbo.Items.Add("R.04");
                        param3_cmbo.Items.Add("R.05");
                        param3_cmbo.Items.Add("R.06");
                        param3_cmbo.Items.Add("R.07");
                        param3_cmbo.Items.Add("R.08");
                        param3_cmbo.Items.Add("R.09");
                        param3_cmbo.Items.Add("R.10");
                        param3_cmbo.Items.Add("R.11");
                        param3_cmbo.Items.Add("R.12");
                        param3_cmbo.Items.Add("R.13");
                        param3_cmbo.Items.Add("R.14");
                        param3_cmbo.Items.Add("R.15");
                        param3_cmbo.Items.Add("R.16");
                        param3_cmbo.Items.Add("R.17");
                        param3_cmbo.Items.Add("R.18");
                        param3_cmbo.Items.Add("R.19");
                        param3_cmbo.Items.Add("R.20");
                        param3_cmbo.Items.Add("...");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param3_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Colour, side and state; getCommand2 maps the three Persian choices to
                    // English words, while getCommand keeps them as shown.
                    case 6:                                     // چراغ
                        param1_cmbo.Items.Add("قرمز");
                        param1_cmbo.Items.Add("زرد");
                        param1_cmbo.Items.Add("سبز");
                        param2_cmbo.Items.Add("چپ");
                        param2_cmbo.Items.Add("راست");
                        param3_cmbo.Items.Add("روشن");
                        param3_cmbo.Items.Add("خاموش");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param3_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // A single register list with "..." at index 20 for a typed amount, read from
                    // param_txb_1.
                    case 7: // صبر
                        param1_cmbo.Items.Add("R.01");
                        param1_cmbo.Items.Add("R.02");
                        param1_cmbo.Items.Add("R.03");
                        param1_cmbo.Items.Add("R.04");
                        param1_cmbo.Items.Add("R.05");
                        param1_cmbo.Items.Add("R.06");
                        param1_cmbo.Items.Add("R.07");
                        param1_cmbo.Items.Add("R.08");
                        param1_cmbo.Items.Add("R.09");
                        param1_cmbo.Items.Add("R.10");
                        param1_cmbo.Items.Add("R.11");
                        param1_cmbo.Items.Add("R.12");
                        param1_cmbo.Items.Add("R.13");
                        param1_cmbo.Items.Add("R.14");
                        param1_cmbo.Items.Add("R.15");
                        param1_cmbo.Items.Add("R.16");
                        param1_cmbo.Items.Add("R.17");
                        param1_cmbo.Items.Add("R.18");
                        param1_cmbo.Items.Add("R.19");
                        param1_cmbo.Items.Add("R.20");
                        param1_cmbo.Items.Add("...");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Side plus a register, or "..." at index 20 for a typed number; getCommand2
                    // prefixes a non-negative typed number with "+".
                    case 8:                                  //موتور
                        param1_cmbo.Items.Add("چپ");
                        param1_cmbo.Items.Add("راست");
                        param2_cmbo.Items.Add("R.01");
                        param2_cmbo.Items.Add("R.02");
                        param2_cmbo.Items.Add("R.03");
                        param2_cmbo.Items.Add("R.04");
                        param2_cmbo.Items.Add("R.05");
                        param2_cmbo.Items.Add("R.06");
                        param2_cmbo.Items.Add("R.07");
                        param2_cmbo.Items.Add("R.08");
                        param2_cmbo.Items.Add("R.09");
                        param2_cmbo.Items.Add("R.10");
                        param2_cmbo.Items.Add("R.11");
                        param2_cmbo.Items.Add("R.12");
                        param2_cmbo.Items.Add("R.13");
                        param2_cmbo.Items.Add("R.14");
                        param2_cmbo.Items.Add("R.15");
                        param2_cmbo.Items.Add("R.16");
                        param2_cmbo.Items.Add("R.17");
                        param2_cmbo.Items.Add("R.18");
                        param2_cmbo.Items.Add("R.19");
                        param2_cmbo.Items.Add("R.20");
                        param2_cmbo.Items.Add("...");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Three states, which getCommand2 maps to stop, cw and ccw in the source text.
                    case 9:					//موتور اضافه
                        param1_cmbo.Items.Add("ايست");
                        param1_cmbo.Items.Add("چرخش به بالا");
                        param1_cmbo.Items.Add("چرخش به پايين");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Assignment: param2 holds R.01 to R.20 at 0 to 19, "..." at 20, then sensor
                    // names from index 21, first from p1 and then from p2. For example p1 = 41 and
                    // p2 = 72 give "4line" at 21 and "fire" at 22; picking either makes
                    // param2_cmbo_SelectionChanged fill param3 with that sensor's channel numbers.
                    case 10:        //مقداردهی
                        param1_cmbo.Items.Add("R.01");
                        param1_cmbo.Items.Add("R.02");
                        param1_cmbo.Items.Add("R.03");
                        param1_cmbo.Items.Add("R.04");
                        param1_cmbo.Items.Add("R.05");
                        param1_cmbo.Items.Add("R.06");
                        param1_cmbo.Items.Add("R.07");
                        param1_cmbo.Items.Add("R.08");
                        param1_cmbo.Items.Add("R.09");
                        param1_cmbo.Items.Add("R.10");
                        param1_cmbo.Items.Add("R.11");
                        param1_cmbo.Items.Add("R.12");
                        param1_cmbo.Items.Add("R.13");
                        param1_cmbo.Items.Add("R.14");
                        param1_cmbo.Items.Add("R.15");
                        param1_cmbo.Items.Add("R.16");
                        param1_cmbo.Items.Add("R.17");
                        param1_cmbo.Items.Add("R.18");
                        param1_cmbo.Items.Add("R.19");
                        param1_cmbo.Items.Add("R.20");
                        param2_cmbo.Items.Add("R.01");
                        param2_cmbo.Items.Add("R.02");
                        param2_cmbo.Items.Add("R.03");
                        param2_cmbo.Items.Add("R.04");
                        param2_cmbo.Items.Add("R.05");
                        param2_cmbo.Items.Add("R.06");
                        param2_cmbo.Items.Add("R.07");
                        param2_cmbo.Items.Add("R.08");
                        param2_cmbo.Items.Add("R.09");
                        param2_cmbo.Items.Add("R.10");
                        param2_cmbo.Items.Add("R.11");
                        param2_cmbo.Items.Add("R.12");
                        param2_cmbo.Items.Add("R.13");
                        param2_cmbo.Items.Add("R.14");
                        param2_cmbo.Items.Add("R.15");
                        param2_cmbo.Items.Add("R.16");
                        param2_cmbo.Items.Add("R.17");
                        param2_cmbo.Items.Add("R.18");
                        param2_cmbo.Items.Add("R.19");
                        param2_cmbo.Items.Add("R.20");
                        param2_cmbo.Items.Add("...");
                        // Codes come in pairs (21/22, 31/32, 41/42, 51/52, 71/72, 81/82) and both
                        // members of a pair add the same names; 21 and 22 add two names. A code
                        // with no case adds nothing.
                        switch (p1)
                        {
                            case 21:
                            case 22: param2_cmbo.Items.Add("2line");
                                param2_cmbo.Items.Add("2light");
                                break;
                            case 31:
                            case 32: param2_cmbo.Items.Add("far");
                                break;
                            case 41:
                            case 42: param2_cmbo.Items.Add("4line");
                                break;
                            case 51:
                            case 52: param2_cmbo.Items.Add("4light");
                                break;
                            case 71:
                            case 72: param2_cmbo.Items.Add("fire");
                                break;
                            case 81:
                                param2_cmbo.Items.Add("7line");
                                break;
                            case 82:
                                param2_cmbo.Items.Add("7line");
                                break;
                        }
                        // Same pairs as for p1 except that 81 and 82 have no case here, so a
                        // 7-line code in p2 adds no entry.
                        switch (p2)
                        {
                            case 21:
                            case 22: param2_cmbo.Items.Add("2line");
                                param2_cmbo.Items.Add("2light");
                                break;
                            case 31:
                            case 32: param2_cmbo.Items.Add("far");
                                break;
                            case 41:
                            case 42: param2_cmbo.Items.Add("4line");
                                break;
                            case 51:
                            case 52: param2_cmbo.Items.Add("4light");
                                break;
                            case 71: param2_cmbo.Items.Add("fire");
                                break;
                            case 72:
                                param2_cmbo.Items.Add("fire");
                                break;
                        }

                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Label: free text in param_txb; getCommand2 prefixes an all-digit label with
                    // "l", matching the goto form.
                    case 11:                                  //برچسب
                        param_txb.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Direction plus a register, or "..." at index 20 for a typed amount read from
                    // param_txb2_1.
                    case 12:                                  //حرکت ربات
                        param1_cmbo.Items.Add("جلو");
                        param1_cmbo.Items.Add("عقب");
                        param1_cmbo.Items.Add("چرخش به راست");
                        param1_cmbo.Items.Add("چرخش به چپ");
                        param2_cmbo.Items.Add("R.01");
                        param2_cmbo.Items.Add("R.02");
                        param2_cmbo.Items.Add("R.03");
                        param2_cmbo.Items.Add("R.04");
                        param2_cmbo.Items.Add("R.05");
                        param2_cmbo.Items.Add("R.06");
                        param2_cmbo.Items.Add("R.07");
                        param2_cmbo.Items.Add("R.08");
                        param2_cmbo.Items.Add("R.09");
                        param2_cmbo.Items.Add("R.10");
                        param2_cmbo.Items.Add("R.11");
                        param2_cmbo.Items.Add("R.12");
                        param2_cmbo.Items.Add("R.13");
                        param2_cmbo.Items.Add("R.14");
                        param2_cmbo.Items.Add("R.15");
                        param2_cmbo.Items.Add("R.16");
                        param2_cmbo.Items.Add("R.17");
                        param2_cmbo.Items.Add("R.18");
                        param2_cmbo.Items.Add("R.19");
                        param2_cmbo.Items.Add("R.20");
                        param2_cmbo.Items.Add("...");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Same single-list layout as index 7, producing the waitsecond keyword in the
                    // source text.
                    case 13:					//صبر به ثانیه
                        param1_cmbo.Items.Add("R.01");
                        param1_cmbo.Items.Add("R.02");
                        param1_cmbo.Items.Add("R.03");
                        param1_cmbo.Items.Add("R.04");
                        param1_cmbo.Items.Add("R.05");
                        param1_cmbo.Items.Add("R.06");
                        param1_cmbo.Items.Add("R.07");
                        param1_cmbo.Items.Add("R.08");
                        param1_cmbo.Items.Add("R.09");
                        param1_cmbo.Items.Add("R.10");
                        param1_cmbo.Items.Add("R.11");
                        param1_cmbo.Items.Add("R.12");
                        param1_cmbo.Items.Add("R.13");
                        param1_cmbo.Items.Add("R.14");
                        param1_cmbo.Items.Add("R.15");
                        param1_cmbo.Items.Add("R.16");
                        param1_cmbo.Items.Add("R.17");
                        param1_cmbo.Items.Add("R.18");
                        param1_cmbo.Items.Add("R.19");
                        param1_cmbo.Items.Add("R.20");
                        param1_cmbo.Items.Add("...");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // Same single-list layout as index 7, producing the waitmin keyword in the
                    // source text.
                    case 14:					//صبر به دقیقه
                        param1_cmbo.Items.Add("R.01");
                        param1_cmbo.Items.Add("R.02");
                        param1_cmbo.Items.Add("R.03");
                        param1_cmbo.Items.Add("R.04");
                        param1_cmbo.Items.Add("R.05");
                        param1_cmbo.Items.Add("R.06");
                        param1_cmbo.Items.Add("R.07");
                        param1_cmbo.Items.Add("R.08");
                        param1_cmbo.Items.Add("R.09");
                        param1_cmbo.Items.Add("R.10");
                        param1_cmbo.Items.Add("R.11");
                        param1_cmbo.Items.Add("R.12");
                        param1_cmbo.Items.Add("R.13");
                        param1_cmbo.Items.Add("R.14");
                        param1_cmbo.Items.Add("R.15");
                        param1_cmbo.Items.Add("R.16");
                        param1_cmbo.Items.Add("R.17");
                        param1_cmbo.Items.Add("R.18");
                        param1_cmbo.Items.Add("R.19");
                        param1_cmbo.Items.Add("R.20");
                        param1_cmbo.Items.Add("...");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        break;
                }
            }

            // The text checks that follow cover the appended sensor entries. Line, light,
            // proximity and fire sensors list channels 1 to 7, 1 to 4 or 1 to 2, then two
            // operators and a register list with "..." at 20; the control handle and clap entries
            // use a state list instead of a value. A selection is required: SelectedIndex -1 makes
            // this indexer throw.
            if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString() == "حسگر 7 خط")
            {
                param1_cmbo.Items.Add("1");
                param1_cmbo.Items.Add("2");
                param1_cmbo.Items.Add("3");
                param1_cmbo.Items.Add("4");
                param1_cmbo.Items.Add("5");
                param1_cmbo.Items.Add("6");
                param1_cmbo.Items.Add("7");
                param2_cmbo.Items.Add(">");
                param2_cmbo.Items.Add("<");
                param3_cmbo.Items.Add("R.01");
                param3_cmbo.Items.Add("R.02");
                param3_cmbo.Items.Add("R.03");
                param3_cmbo.Items.Add("R.04");
                param3_cmbo.Items.Add("R.05");
                param3_cmbo.Items.Add("R.06");
                param3_cmbo.Items.Add("R.07");
                param3_cmbo.Items.Add("R.08");
                param3_cmbo.Items.Add("R.09");
                param3_cmbo.Items.Add("R.10");
                param3_cmbo.Items.Add("R.11");
                param3_cmbo.Items.Add("R.12");
                param3_cmbo.Items.Add("R.13");
                param3_cmbo.Items.Add("R.14");
                param3_cmbo.Items.Add("R.15");
                param3_cmbo.Items.Add("R.16");
                param3_cmbo.Items.Add("R.17");
                param3_cmbo.Items.Add("R.18");
                param3_cmbo.Items.Add("R.19");
                param3_cmbo.Items.Add("R.20");
                param3_cmbo.Items.Add("...");
                param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                param3_cmbo.Visibility = System.Windows.Visibility.Visible;
            }
            else
                if (command_cmbo.Items[command_cmbo.SelectedIndex] == "حسگر 4 خط")
                {
                    param1_cmbo.Items.Add("1");
                    param1_cmbo.Items.Add("2");
                    param1_cmbo.Items.Add("3");
                    param1_cmbo.Items.Add("4");
                    param2_cmbo.Items.Add(">");
                    param2_cmbo.Items.Add("<");
                    param3_cmbo.Items.Add("R.01");
                    param3_cmbo.Items.Add("R.02");
                    param3_cmbo.Items.Add("R.03");
                    param3_cmbo.Items.Add("R.04");
                    param3_cmbo.Items.Add("R.05");
                    param3_cmbo.Items.Add("R.06");
                    param3_cmbo.Items.Add("R.07");
                    param3_cmbo.Items.Add("R.08");
                    param3_cmbo.Items.Add("R.09");
                    param3_cmbo.Items.Add("R.10");
                    param3_cmbo.Items.Add("R.11");
                    param3_cmbo.Items.Add("R.12");
                    param3_cmbo.Items.Add("R.13");
                    param3_cmbo.Items.Add("R.14");
                    param3_cmbo.Items.Add("R.15");
                    param3_cmbo.Items.Add("R.16");
                    param3_cmbo.Items.Add("R.17");
                    param3_cmbo.Items.Add("R.18");
                    param3_cmbo.Items.Add("R.19");
                    param3_cmbo.Items.Add("R.20");
                    param3_cmbo.Items.Add("...");
                    param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                    param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                    param3_cmbo.Visibility = System.Windows.Visibility.Visible;
                }
                else
                    if (command_cmbo.Items[command_cmbo.SelectedIndex] == "حسگر 2 خط")
                    {
                        param1_cmbo.Items.Add("1");
                        param1_cmbo.Items.Add("2");
                        param2_cmbo.Items.Add(">");
                        param2_cmbo.Items.Add("<");
                        param3_cmbo.Items.Add("R.01");
                        param3_cmbo.Items.Add("R.02");
                        param3_cmbo.Items.Add("R.03");
                        param3_cmbo.Items.Add("R.04");
                        param3_cmbo.Items.Add("R.05");
                        param3_cmbo.Items.Add("R.06");
                        param3_cmbo.Items.Add("R.07");
                        param3_cmbo.Items.Add("R.08");
                        param3_cmbo.Items.Add("R.09");
                        param3_cmbo.Items.Add("R.10");
                        param3_cmbo.Items.Add("R.11");
                        param3_cmbo.Items.Add("R.12");
                        param3_cmbo.Items.Add("R.13");
                        param3_cmbo.Items.Add("R.14");
                        param3_cmbo.Items.Add("R.15");
                        param3_cmbo.Items.Add("R.16");
                        param3_cmbo.Items.Add("R.17");
                        param3_cmbo.Items.Add("R.18");
                        param3_cmbo.Items.Add("R.19");
                        param3_cmbo.Items.Add("R.20");
                        param3_cmbo.Items.Add("...");
                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                        param3_cmbo.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                        if (command_cmbo.Items[command_cmbo.SelectedIndex] == "حسگر 2 نور")
                        {
                            param1_cmbo.Items.Add("1");
                            param1_cmbo.Items.Add("2");
                            param2_cmbo.Items.Add(">");
                            param2_cmbo.Items.Add("<");
                            param3_cmbo.Items.Add("R.01");
                            param3_cmbo.Items.Add("R.02");
                            param3_cmbo.Items.Add("R.03");
                            param3_cmbo.Items.Add("R.04");
                            param3_cmbo.Items.Add("R.05");
                            param3_cmbo.Items.Add("R.06");
                            param3_cmbo.Items.Add("R.07");
                            param3_cmbo.Items.Add("R.08");
                            param3_cmbo.Items.Add("R.09");
                            param3_cmbo.Items.Add("R.10");
                            param3_cmbo.Items.Add("R.11");
                            param3_cmbo.Items.Add("R.12");
                            param3_cmbo.Items.Add("R.13");
                            param3_cmbo.Items.Add("R.14");
                            param3_cmbo.Items.Add("R.15");
                            param3_cmbo.Items.Add("R.16");
                            param3_cmbo.Items.Add("R.17");
                            param3_cmbo.Items.Add("R.18");
                            param3_cmbo.Items.Add("R.19");
                            param3_cmbo.Items.Add("R.20");
                            param3_cmbo.Items.Add("...");
                            param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                            param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                            param3_cmbo.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                            if (command_cmbo.Items[command_cmbo.SelectedIndex] == "حسگر 4 نور")
                            {
                                param1_cmbo.Items.Add("1");
                                param1_cmbo.Items.Add("2");
                                param1_cmbo.Items.Add("3");
                                param1_cmbo.Items.Add("4");
                                param2_cmbo.Items.Add(">");
                                param2_cmbo.Items.Add("<");
                                param3_cmbo.Items.Add("R.01");
                                param3_cmbo.Items.Add("R.02");
                                param3_cmbo.Items.Add("R.03");
                                param3_cmbo.Items.Add("R.04");
                                param3_cmbo.Items.Add("R.05");
                                param3_cmbo.Items.Add("R.06");
                                param3_cmbo.Items.Add("R.07");
                                param3_cmbo.Items.Add("R.08");
                                param3_cmbo.Items.Add("R.09");
                                param3_cmbo.Items.Add("R.10");
                                param3_cmbo.Items.Add("R.11");
                                param3_cmbo.Items.Add("R.12");
                                param3_cmbo.Items.Add("R.13");
                                param3_cmbo.Items.Add("R.14");
                                param3_cmbo.Items.Add("R.15");
                                param3_cmbo.Items.Add("R.16");
                                param3_cmbo.Items.Add("R.17");
                                param3_cmbo.Items.Add("R.18");
                                param3_cmbo.Items.Add("R.19");
                                param3_cmbo.Items.Add("R.20");
                                param3_cmbo.Items.Add("...");
                                param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                                param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                                param3_cmbo.Visibility = System.Windows.Visibility.Visible;
                            }
                            else
                                if (command_cmbo.Items[command_cmbo.SelectedIndex] == "حسگر پراكسيميتي")
                                {
                                    param1_cmbo.Items.Add("1");
                                    param1_cmbo.Items.Add("2");
                                    param1_cmbo.Items.Add("3");
                                    param1_cmbo.Items.Add("4");
                                    param2_cmbo.Items.Add(">");
                                    param2_cmbo.Items.Add("<");
                                    param3_cmbo.Items.Add("R.01");
                                    param3_cmbo.Items.Add("R.02");
                                    param3_cmbo.Items.Add("R.03");
                                    param3_cmbo.Items.Add("R.04");
                                    param3_cmbo.Items.Add("R.05");
                                    param3_cmbo.Items.Add("R.06");
                                    param3_cmbo.Items.Add("R.07");
                                    param3_cmbo.Items.Add("R.08");
                                    param3_cmbo.Items.Add("R.09");
                                    param3_cmbo.Items.Add("R.10");
                                    param3_cmbo.Items.Add("R.11");
                                    param3_cmbo.Items.Add("R.12");
                                    param3_cmbo.Items.Add("R.13");
                                    param3_cmbo.Items.Add("R.14");
                                    param3_cmbo.Items.Add("R.15");
                                    param3_cmbo.Items.Add("R.16");
                                    param3_cmbo.Items.Add("R.17");
                                    param3_cmbo.Items.Add("R.18");
                                    param3_cmbo.Items.Add("R.19");
                                    param3_cmbo.Items.Add("R.20");
                                    param3_cmbo.Items.Add("...");
                                    param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                                    param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                                    param3_cmbo.Visibility = System.Windows.Visibility.Visible;
                                }
                                else
                                    if (command_cmbo.Items[command_cmbo.SelectedIndex] == "حسگر 4 آتش")
                                    {
                                        param1_cmbo.Items.Add("1");
                                        param1_cmbo.Items.Add("2");
                                        param1_cmbo.Items.Add("3");
                                        param1_cmbo.Items.Add("4");
                                        param2_cmbo.Items.Add(">");
                                        param2_cmbo.Items.Add("<");
                                        param3_cmbo.Items.Add("R.01");
                                        param3_cmbo.Items.Add("R.02");
                                        param3_cmbo.Items.Add("R.03");
                                        param3_cmbo.Items.Add("R.04");
                                        param3_cmbo.Items.Add("R.05");
                                        param3_cmbo.Items.Add("R.06");
                                        param3_cmbo.Items.Add("R.07");
                                        param3_cmbo.Items.Add("R.08");
                                        param3_cmbo.Items.Add("R.09");
                                        param3_cmbo.Items.Add("R.10");
                                        param3_cmbo.Items.Add("R.11");
                                        param3_cmbo.Items.Add("R.12");
                                        param3_cmbo.Items.Add("R.13");
                                        param3_cmbo.Items.Add("R.14");
                                        param3_cmbo.Items.Add("R.15");
                                        param3_cmbo.Items.Add("R.16");
                                        param3_cmbo.Items.Add("R.17");
                                        param3_cmbo.Items.Add("R.18");
                                        param3_cmbo.Items.Add("R.19");
                                        param3_cmbo.Items.Add("R.20");
                                        param3_cmbo.Items.Add("...");
                                        param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                                        param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                                        param3_cmbo.Visibility = System.Windows.Visibility.Visible;
                                    }
                                    else
                                        if (command_cmbo.Items[command_cmbo.SelectedIndex] == "دسته كنترل")
                                        {
                                            param1_cmbo.Items.Add("1");
                                            param1_cmbo.Items.Add("2");
                                            param1_cmbo.Items.Add("3");
                                            param1_cmbo.Items.Add("4");
                                            param2_cmbo.Items.Add("روشن");
                                            param2_cmbo.Items.Add("خاموش");
                                            param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                                            param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                                        }
                                        else
                                            if (command_cmbo.Items[command_cmbo.SelectedIndex] == "حسگر كلپ")
                                            {
                                                param1_cmbo.Items.Add("Pulse");
                                                param2_cmbo.Items.Add("روشن");
                                                param2_cmbo.Items.Add("خاموش");
                                                param1_cmbo.Visibility = System.Windows.Visibility.Visible;
                                                param2_cmbo.Visibility = System.Windows.Visibility.Visible;
                                            }

        }

        /// <summary>
        /// Index 20 is "..." in every param1 list long enough to reach it; choosing it swaps the
        /// combo for the free-text box param_txb_1, which the builders read when the item text is
        /// "...".
        /// </summary>
        private void param1_cmbo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (param1_cmbo.SelectedIndex == 20)
            {
                param_txb_1.Visibility = System.Windows.Visibility.Visible;
                param1_cmbo.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// For param2, index 20 ("...") swaps in param_txb2_1 and also hides param3, since a typed
        /// value is the whole operand. Indices above 20 exist only in the assignment command's
        /// list, where they are sensor names.
        /// </summary>
        private void param2_cmbo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (param2_cmbo.SelectedIndex == 20)
            {
                param_txb2_1.Visibility = System.Windows.Visibility.Visible;
                param2_cmbo.Visibility = System.Windows.Visibility.Hidden;
                param3_cmbo.Visibility = System.Windows.Visibility.Hidden;
            }
            else if (param2_cmbo.SelectedIndex > 20)
            {
                // Refills param3 with the sensor's channel numbers: "2line" and "2light" give 1 to
                // 2, "4line", "4light", "far" and "fire" give 1 to 4, and "7line" gives 1 to 7.
                // Lowercasing makes the match independent of case. Choosing "4line" and then "3"
                // makes the builders produce "R.01 = 4line.3".
                param3_cmbo.Items.Clear();
                switch (param2_cmbo.Items[param2_cmbo.SelectedIndex].ToString().ToLower())
                {
                    case "2line":
                        param3_cmbo.Items.Add("1");
                        param3_cmbo.Items.Add("2");
                        break;
                    case "2light":
                        param3_cmbo.Items.Add("1");
                        param3_cmbo.Items.Add("2");
                        break;
                    case "4line":
                        param3_cmbo.Items.Add("1");
                        param3_cmbo.Items.Add("2");
                        param3_cmbo.Items.Add("3");
                        param3_cmbo.Items.Add("4");
                        break;
                    case "4light":
                        param3_cmbo.Items.Add("1");
                        param3_cmbo.Items.Add("2");
                        param3_cmbo.Items.Add("3");
                        param3_cmbo.Items.Add("4");
                        break;
                    case "7line":
                        param3_cmbo.Items.Add("1");
                        param3_cmbo.Items.Add("2");
                        param3_cmbo.Items.Add("3");
                        param3_cmbo.Items.Add("4");
                        param3_cmbo.Items.Add("5");
                        param3_cmbo.Items.Add("6");
                        param3_cmbo.Items.Add("7");
                        break;
                    case "far":
                        param3_cmbo.Items.Add("1");
                        param3_cmbo.Items.Add("2");
                        param3_cmbo.Items.Add("3");
                        param3_cmbo.Items.Add("4");
                        break;
                    case "fire":
                        param3_cmbo.Items.Add("1");
                        param3_cmbo.Items.Add("2");
                        param3_cmbo.Items.Add("3");
                        param3_cmbo.Items.Add("4");
                        break;
                }
                param3_cmbo.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Index 20 is "..." in the third list of the add, subtract, comparison and
        /// sensor-condition commands; it swaps the combo for param_txb3_1, whose text the builders
        /// then use as the third operand.
        /// </summary>
        private void param3_cmbo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (param3_cmbo.SelectedIndex == 20)
            {

                param_txb3_1.Visibility = System.Windows.Visibility.Visible;
                param3_cmbo.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        private void param_txb_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void param_txb2_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void listBoxCode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

       

        #region  btns
        /// <summary>
        /// Builds both forms of the current command and adds a row only when the display text is
        /// non-empty. The new row goes just below the selected row, or at the end with no
        /// selection. An exception from the builders, such as reading Items[-1] from a parameter
        /// combo with nothing selected, lands in the catch and shows "Complete Command!".
        /// </summary>
        private void add_btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // getCommand gives the Persian text shown in the list; getCommand2 gives the
                // English source line stored in fcode, which is what gets saved and compiled.
                String p = getCommand();
                String p2 = getCommand2();
                if (!String.IsNullOrEmpty(p))
                {
                    // Incremented before use so each added row gets a fresh Id; from the initial
                    // -1 the first row gets 0.
                    ind++;
                    if (listBoxCode.SelectedIndex != -1)
                    {
                        // Inserting at SelectedIndex + 1 places the row just below the selection;
                        // with row 2 selected, the new row becomes row 3 and the old row 3 moves
                        // to 4.
                        list.Insert(listBoxCode.SelectedIndex + 1, new Class2() { Id = ind, Name = p, fcode = p2 });
                    }
                    else
                    {
                        list.Add(new Class2() { Id = ind, Name = p, fcode = p2 });
                    }
                    // A new query object makes the ListBox re-read list, which adding to a List<T>
                    // alone would not trigger.
                    IEnumerable<Class2> query1 = from a in list
                                                 select a;
                    listBoxCode.ItemsSource = query1;

                }

            }
            catch
            {
                MessageBox.Show("Complete Command!");
            }
        }

        /// <summary>
        /// Removes the selected row and reselects the same position, so the row that moved up into
        /// it becomes the selection; with nothing selected nothing happens, and exceptions are
        /// swallowed silently.
        /// </summary>
        private void del_btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int k = 0;
                if (listBoxCode.SelectedIndex != -1)
                {
                    // k keeps the position so it can be reapplied after the ItemsSource rebind
                    // below.
                    k = listBoxCode.SelectedIndex;
                    list.RemoveAt(listBoxCode.SelectedIndex);
                    IEnumerable<Class2> query1 = from a in list
                                                 select a;
                    listBoxCode.ItemsSource = query1;
                    listBoxCode.SelectedIndex = k;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prepends a tab to the selected row's Name. Only the display text changes and fcode is
        /// untouched, so the indentation is not saved; rows rebuilt from a file by getPersian carry
        /// none, because nexttoken skips tabs.
        /// </summary>
        private void tab_btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listBoxCode.SelectedIndex != -1)
                {
                    // The row is found by Id through SelectedValue; Single throws when no row or
                    // more than one row has that Id, and the catch then shows the warning.
                    list.Where(a => a.Id == Convert.ToInt32(listBoxCode.SelectedValue)).Single().Name
                        = '\t' + (listBoxCode.SelectedItem as Class2).Name;
                    IEnumerable<Class2> query1 = from a in list
                                                 select a;
                    listBoxCode.ItemsSource = query1;
                }
            }
            catch
            {
                MessageBox.Show(
                "a problem has been occurred!Please save your program and open it again", "warinig", MessageBoxButton.OK,
                MessageBoxImage.Warning);
            }
        }
        /// <summary>
        /// Removes one leading tab from the selected row's Name if there is one; a row without a
        /// leading tab is only rebound. An empty Name makes t[0] throw, which shows the warning.
        /// </summary>
        private void undotab_btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listBoxCode.SelectedIndex != -1)
                {
                    string t = (listBoxCode.SelectedItem as Class2).Name;
                    if (t[0] == '\t')
                    {
                        list.Where(a => a.Id == Convert.ToInt32(listBoxCode.SelectedValue)).Single().Name
                            = t.Substring(1);
                    }
                    IEnumerable<Class2> query1 = from a in list
                                                 select a;
                    listBoxCode.ItemsSource = query1;
                }
            }
            catch
            {
                MessageBox.Show(
                "a problem has been occurred!Please save your program and open it again", "warinig", MessageBoxButton.OK,
                MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Moves the selected row one place up by removing the same Class2 object and reinserting
        /// it one index lower; the first row (index 0) and no selection (-1) are both excluded by
        /// the &gt; 0 test.
        /// </summary>
        private void up_btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedIndex = listBoxCode.SelectedIndex;
                if (selectedIndex > 0)
                {
                    // The ListBox items are the list's own objects, because the query selects each
                    // element unchanged and Class2 is a reference type, so reinserting this
                    // reference moves the row without copying it.
                    object selectedItem = listBoxCode.Items[selectedIndex];
                    list.RemoveAt(selectedIndex);
                    list.Insert(selectedIndex - 1, selectedItem as Class2);
                    IEnumerable<Class2> query1 = from a in list
                                                 select a;
                    listBoxCode.ItemsSource = query1;
                    listBoxCode.Items.MoveCurrentToPrevious();
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the selected row one place down by the same remove-and-insert step; the last row
        /// is excluded by the Count - 1 test.
        /// </summary>
        private void down_btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedIndex = listBoxCode.SelectedIndex;
                if (selectedIndex < listBoxCode.Items.Count - 1)
                {
                    object selectedItem = listBoxCode.Items[selectedIndex];
                    list.RemoveAt(selectedIndex);
                    list.Insert(selectedIndex + 1, selectedItem as Class2);
                    IEnumerable<Class2> query1 = from a in list
                                                 select a;
                    listBoxCode.ItemsSource = query1;
                    listBoxCode.Items.MoveCurrentToNext();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clear
        /// پاک کردن همه آیتم ها
        /// </summary>
        public void new_btn_Click(object sender, RoutedEventArgs e)
        {
            // Empties the program without a save prompt; lastPath and lastCode keep their values,
            // so a later plain save writes to the previous file.
            try
            {
                list.Clear();
                IEnumerable<Class2> query1 = from a in list
                                             select a;
                listBoxCode.ItemsSource = query1;
            }
            catch { }
        }

        /// <summary>
        /// Open and show file
        /// باز کردن و نمایش فایل
        /// </summary>
        public void open_btn_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilds code from the rows so it can be compared with lastCode; a difference means
            // unsaved edits and triggers the save offer before anything is opened.
            itemsToCode();
            if (code != lastCode)
            {
                if (MessageBox.Show("آیا می خواهید برنامه خود را ذخیره کنید؟", "روبورو", MessageBoxButton.YesNo,
                    MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    itemsToCode();
                    if (String.IsNullOrEmpty(lastPath))
                    {
                        saveFileDialog1.Filter = "Elvotra Files (*.nad)|*.nad|All files (*.*)|*.*";
                        // With no known path the user picks one; cancelling returns from the whole
                        // handler, so the open dialog is not shown and the current rows stay.
                        if (saveFileDialog1.ShowDialog(this) == true)
                        {
                            lastPath = saveFileDialog1.FileName;
                            Stream stream1 = new FileStream(lastPath, FileMode.Create);
                            // ASCII gives one byte per character, so code.Length is also the byte
                            // count; any non-ASCII character, such as a Persian label typed by the
                            // user, is written as '?'.
                            stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                            stream1.Close();
                        }
                        else return;
                    }
                    else
                    {
                        Stream stream1 = new FileStream(lastPath, FileMode.Create);
                        stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                        stream1.Close();
                    }
                    // Records the text just written as the saved state, so the later open does not
                    // ask again.
                    lastCode = String.Copy(code);
                }
            }
            openFileDialog1.Filter = "Elvotra Files (*.nad)|*.nad|All files (*.*)|*.*";
            // On confirmation the file replaces the current program: its text becomes code and
            // lastCode, its path becomes lastPath, and the rows are rebuilt by codeToItems. Errors
            // while reading are shown in a message box.
            if (openFileDialog1.ShowDialog(this) == true)
            {
                Stream stream1 = null;
                try
                {
                    stream1 = openFileDialog1.OpenFile();
                    if (stream1.CanRead)
                    {
                        // The buffer is sized from the stream length and filled by a single Read
                        // call; ASCII decoding turns any byte above 127 into '?', so only ASCII
                        // files round-trip unchanged.
                        byte[] buffer = new byte[stream1.Length];
                        stream1.Read(buffer, 0, (int)stream1.Length);
                        code = System.Text.Encoding.ASCII.GetString(buffer);
                        stream1.Close();
                        lastCode = String.Copy(code);
                        lastPath = openFileDialog1.FileName;
                        list.Clear();
                        codeToItems();
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "روبورو ", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Writes the current rows' source text to lastPath, asking for a path only when none is
        /// known; cancelling that dialog returns before lastCode is updated, so the program still
        /// counts as changed.
        /// </summary>
        public void save_btn_Click(object sender, RoutedEventArgs e)
        {
            itemsToCode();
            if (lastPath == "")
            {
                // Suggests "myProgram" with the .nad extension; the dialog's OpenFile creates the
                // chosen file or overwrites an existing one.
                saveFileDialog1.FileName = "myProgram";
                saveFileDialog1.DefaultExt = ".nad";
                saveFileDialog1.Filter = "Elvotra Files (*.nad)|*.nad|All files (*.*)|*.*";
                if (saveFileDialog1.ShowDialog() == true)
                {
                    lastPath = saveFileDialog1.FileName;
                    Stream stream1 = saveFileDialog1.OpenFile();
                    stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                    stream1.Close();
                }
                else return;
            }
            else
            {
                // FileMode.Create truncates an existing file, so saving a shorter program leaves
                // no bytes from the longer one behind.
                Stream stream1 = new FileStream(lastPath,FileMode.Create);
                stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                stream1.Close();
            }
            lastCode = String.Copy(code);
        }

        /// <summary>
        /// Always asks for a path and makes the choice the new lastPath, so later plain saves go to
        /// that file.
        /// </summary>
        public void saveas_btn_Click(object sender, RoutedEventArgs e)
        {
            itemsToCode();
            saveFileDialog1.FileName = "myProgram";
            saveFileDialog1.DefaultExt = ".nad";
            saveFileDialog1.Filter = "Elvotra Files (*.nad)|*.nad|All files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog(this) == true)
            {
                lastPath = saveFileDialog1.FileName;
                Stream stream1=new FileStream(lastPath,FileMode.Create);
                stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                stream1.Close();
            }
        }

        /// <summary>
        /// Compile and send the program to the robot
        /// </summary>
        public void load_btn_Click(object sender, RoutedEventArgs e)
        {
            // Closes an open port first, because SerialPort.Open throws on a port that is already
            // open. If serialPort is null, Open throws, and the catch shows the error and replaces
            // this window with Window3.
            if (serialPort != null)
            {
                if (serialPort.IsOpen)
                    serialPort.Close();
            } try
            {
                serialPort.Open();
                string error = "";
                itemsToCode();
                // Lowercasing turns register names like "R.01" and the clap channel "Pulse" into
                // lowercase before compiling; code keeps this form until the next itemsToCode.
                code = code.ToLower();
                // Compiles with both sensor codes set to 0, whereas DoAction passes p1 and p2.
                ElvotraCompilerCore compiler = new ElvotraCompilerCore(code, 0, 0);
                // Accepts the program when Compile returns true or, failing that, when no errors
                // were counted; Compile itself runs once.
                if (compiler.Compile() || compiler.ErrorCount == 0)
                {
                    error_Box.Visibility = System.Windows.Visibility.Hidden;
                    if (MessageBox.Show("آیا می خواهید برنامه را لود کنید؟",
                        "روبورو", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // program and pc come from the compiler, and sending starts at sendPc 0,
                        // that is, with the header byte; unlike DoAction, no padding bytes are
                        // added here.
                        program = compiler.BinaryProgram;
                        Panel1.Visibility = System.Windows.Visibility.Visible;
                        pc = compiler.PC;
                        sendPc = 0;
                        // A new 100 ms timer is created only when none is running. During a
                        // running send the existing timer keeps ticking, and since sendPc was just
                        // reset, sending restarts from the header byte with the new program.
                        if (timer1 == null || !(timer1.IsEnabled))
                        {
                            timer1 = new System.Windows.Threading.DispatcherTimer();
                            timer1.Interval = TimeSpan.FromMilliseconds(100);
                            timer1.Tick += new EventHandler(timer1_Tick);
                            timer1.Start();
                        }
                    }
                }
                else
                {
                    // The error count goes into a message box and the compiler's own message text
                    // into error_Box, which stays visible until the next successful compile.
                    error = String.Format("{0} errors was found.\r\n", compiler.ErrorCount);
                    MessageBox.Show(error, "روبورو", MessageBoxButton.OK, MessageBoxImage.Error);
                    error_Box.Text = compiler.ErrorMessage;
                    error_Box.Visibility = System.Windows.Visibility.Visible;
                    
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "روبورو", MessageBoxButton.OK, MessageBoxImage.Error);
                Window3 w3 = new Window3();
                this.Close();
                w3.ShowDialog();
            }
        }

        /// <summary>
        /// Writes one byte per tick. With sendPc 0 it sends 0xaa, then program[sendPc - 1] for
        /// sendPc 1 to pc; after that two more ticks each send a zero byte, since a new array is
        /// zero-filled, and the second one stops the timer, hides Panel1 and reports success. For
        /// pc = 3 that is 0xaa, program[0], program[1], program[2], 0x00, 0x00: six ticks, 180 ms
        /// at 30 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            byte[] end_command = new byte[1];
            // sendPc <= pc gives pc + 1 writes in this phase (the header plus pc bytes). With pc 0
            // this branch is skipped, so only the two zero bytes are sent.
            if (sendPc <= pc && pc != 0)
            {
                if (sendPc == 0)
                    end_command[0] = 0xaa;
                else
                    end_command[0] = program[sendPc - 1];
                // A null port means no port was chosen; the sequence and its timing still run, but
                // nothing is written.
                if(serialPort!=null)
                serialPort.Write(end_command, 0, 1);
                sendPc++;
                // Re-arms the trailing phase after each data byte, so the two zero bytes follow
                // the last data byte of the current run.
                sendState = 0;
            }
            else if (sendState == 0)
            {
                if(serialPort!=null)
                serialPort.Write(end_command, 0, 1);
                sendState = 1;
            }
            else
            {
                if (serialPort != null)
                    serialPort.Write(end_command, 0, 1);
                // sendPc returns to 0 so the next load starts again with the header byte.
                sendPc = 0;
                timer1.Stop();
                Panel1.Visibility = System.Windows.Visibility.Hidden;
                MessageBox.Show("برنامه با موفقیت بارگزاری شد", "روبورو ");
            }
        }

        private void param_txb_1_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void param_txb3_1_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Builds the English source line for the current selection, the form that is saved and
        /// compiled. Fixed entries are ComboBoxItem objects, whose ToString is the type name, ": "
        /// and the content; lowercasing normalises that type-name prefix. Appended sensor entries
        /// are plain strings compared by their own text. Returns "" when nothing is selected or
        /// required parameters are missing.
        /// </summary>
        private string getCommand2()
        {
            string s = "";
            if (command_cmbo.SelectedIndex != -1)
            {
                if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: برو به")								//Goto
                {
                    if (param_txb.Text != String.Empty)
                    {
                        // An all-digit label gets an "l" prefix, so "5" becomes "goto l5",
                        // matching the "l5 :" written for an all-digit label; other text is used
                        // as typed. Empty text gives an empty result.
                        if (isnum(param_txb.Text))
                        {
                            s = s + "goto l" + param_txb.Text;
                        }
                        else
                        {
                            s = s + "goto " + param_txb.Text;
                        }
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: else")//else
                {
                    s += "else";
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: پايان شرط")//endif
                {
                    s += "endif";
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: جمع")          //جمع
                {
                    // All three combos need a selection. A register third operand gives "R.01 =
                    // R.02 + R.03"; "..." uses the typed value instead, for example "R.01 = R.02 +
                    // 7"; "..." with an empty box leaves the result empty.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " +
                                param2_cmbo.Items[param2_cmbo.SelectedIndex] + " + " +
                                param3_cmbo.Items[param3_cmbo.SelectedIndex];
                        else
                            if (param_txb3_1.Text != "")
                                s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " +
                                    param2_cmbo.Items[param2_cmbo.SelectedIndex] + " + " +
                                    param_txb3_1.Text;
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: تفريق")          //تفریق
                {
                    // Same rules as add, with " - " between the operands.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " +
                                param2_cmbo.Items[param2_cmbo.SelectedIndex] + " - " +
                                param3_cmbo.Items[param3_cmbo.SelectedIndex];
                        else
                            if (param_txb3_1.Text != "")
                                s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " +
                                    param2_cmbo.Items[param2_cmbo.SelectedIndex] + " - " +
                                    param_txb3_1.Text;
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: چراغ")       //چراغ
                {
                    // The Persian colour, side and state items are mapped to English words; red,
                    // left and on give "led red left on". An item outside the listed texts would
                    // leave an empty word in its place.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        string color = "", statement = "", power = "";
                        switch (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString())
                        {
                            case "قرمز":
                                color = "red";
                                break;
                            case "زرد":
                                color = "yellow";
                                break;
                            case "سبز":
                                color = "green";
                                break;
                        }
                        switch (param2_cmbo.Items[param2_cmbo.SelectedIndex].ToString())
                        {
                            case "چپ":
                                statement = "left";
                                break;
                            case "راست":
                                statement = "right";
                                break;
                        }
                        switch (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString())
                        {
                            case "روشن":
                                power = "on";
                                break;
                            case "خاموش":
                                power = "off";
                                break;
                        }
                        s = s + "led " + color + " " + statement + " " + power;
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: صبر")              //صبر
                {
                    // This branch has no SelectedIndex check, so reaching it with nothing selected
                    // in param1 throws, and add_btn_Click reports the incomplete command. A typed
                    // amount comes from param_txb_1, for example "wait 250".
                    if (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString() != "...")
                    {
                        s += "wait " + param1_cmbo.Items[param1_cmbo.SelectedIndex];
                    }
                    else
                        if (param_txb_1.Text != String.Empty)
                            s = s + "wait " + param_txb_1.Text;
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: صبر به ثانیه")              //صبر به ثانیه
                {
                    // Same rules as wait, with the waitsecond keyword.
                    if (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString() != "...")
                    {
                        s += "waitsecond " + param1_cmbo.Items[param1_cmbo.SelectedIndex];
                    }
                    else
                        if (param_txb_1.Text != String.Empty)
                            s = s + "waitsecond " + param_txb_1.Text;
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: صبر به دقیقه")              //صبر به دقیقه
                {
                    // Same rules as wait, with the waitmin keyword.
                    if (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString() != "...")
                    {
                        s += "waitmin " + param1_cmbo.Items[param1_cmbo.SelectedIndex];
                    }
                    else
                        if (param_txb_1.Text != String.Empty)
                            s = s + "waitmin " + param_txb_1.Text;
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: موتور")       //موتور
                {
                    // The side becomes left or right; a register value gives "motor left R.04".
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                    {
                        string statement = "";
                        switch (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString())
                        {
                            case "چپ":
                                statement = "left";
                                break;
                            case "راست":
                                statement = "right";
                                break;
                        }
                        if (param2_cmbo.Items[param2_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "motor " + statement + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex];
                        else
                            if (param_txb2_1.Text != "")
                            {
                                // A typed value must parse as an int. A non-negative number gets
                                // an explicit plus, so "50" gives "motor right + 50", while "-30"
                                // gives "motor right -30". A parse failure shows an error and
                                // leaves the result empty.
                                try
                                {
                                    int a = Convert.ToInt32(param_txb2_1.Text);
                                    if(a>=0)
                                    s = s + "motor " + statement + " + " + param_txb2_1.Text;
                                    else
                                        s = s + "motor " + statement + " " + param_txb2_1.Text;
                                }
                                catch { MessageBox.Show("شما باید عدد وارد کنید", "روبورو", MessageBoxButton.OK, MessageBoxImage.Error); }
                            }
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: موتور اضافي")       //موتور اضافه
                {
                    // The three states become stop, cw and ccw, for example "emotor cw".
                    if (param1_cmbo.SelectedIndex != -1)
                    {
                        string rotation = "";
                        switch (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString())
                        {
                            case "ايست":
                                rotation = "stop";
                                break;
                            case "چرخش به بالا":
                                rotation = "cw";
                                break;
                            case "چرخش به پايين":
                                rotation = "ccw";
                                break;
                        }
                        s = s + "emotor " + rotation;
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: انتساب")      //مقداردهی
                {
                    // Chosen by param2's index: below 20 a register copy such as "R.01 = R.05";
                    // exactly 20 a typed value from param_txb2_1; above 20 a sensor channel such
                    // as "R.01 = 4line.3", with the channel taken from param3.
                    if (param2_cmbo.SelectedIndex < 20)
                        s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " + param2_cmbo.Items[param2_cmbo.SelectedIndex];
                    else
                        if (param2_cmbo.SelectedIndex == 20 && param_txb2_1.Text != "")
                            s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " + param_txb2_1.Text;
                        else if (param2_cmbo.SelectedIndex > 20 && param3_cmbo.SelectedIndex != -1)
                            s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = "
                                + param2_cmbo.Items[param2_cmbo.SelectedIndex] + "." + param3_cmbo.Items[param3_cmbo.SelectedIndex];
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: برچسب")		//برچسب
                {
                    // "5" becomes "l5 :" and "start" becomes "start :"; empty text gives no line.
                    if (param_txb.Text != "")
                        if (isnum(param_txb.Text))
                            s = s + "l" + param_txb.Text + " :";
                        else
                            s = s + param_txb.Text + " :";
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: for")		//for
                {
                    // Register plus a count typed in param_txb2, for example "for R.02 = 10"; the
                    // separate next command closes the loop.
                    if (param1_cmbo.SelectedIndex != -1 && param_txb2.Text != "")
                        s = s + "for " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " + param_txb2.Text;
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: next")		//next
                {
                    s += "next";
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: اگر")		//if
                {
                    // Gives "if R.01 <= R.02 then", or the typed value from param_txb3_1 in place
                    // of the third register when "..." is chosen.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "if " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex]
                                + " then";
                        else
                            if (param_txb3_1.Text != "")
                                s = s + "if " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text
                                + " then";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: حسگر تماسي")		//if حسگر تماسی
                {
                    // Side and state become left/right and on/off, giving "iftouch. left on then";
                    // the dot follows the keyword directly.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                    {
                        string statement = "", power = "";
                        switch (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString())
                        {
                            case "چپ":
                                statement = "left";
                                break;
                            case "راست":
                                statement = "right";
                                break;
                        }
                        switch (param2_cmbo.Items[param2_cmbo.SelectedIndex].ToString())
                        {
                            case "روشن":
                                power = "on";
                                break;
                            case "خاموش":
                                power = "off";
                                break;
                        }
                        s = s + "iftouch. " + statement + " " + power + " then";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 7 خط"))		//if شماره خط
                {
                    // The 7-line sensor entry is a plain string, so it is matched by its text.
                    // Channel 3, ">" and R.05 give "if7line. 3 > R.05 then"; a typed threshold
                    // replaces the register when "..." is chosen.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "if7line. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex] + " then";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "if7line. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text + " then";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 4 خط"))		//if شماره خط
                {
                    // Same form for the 4-line sensor, with the if4line keyword and channels 1 to
                    // 4.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "if4line. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex] + " then";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "if4line. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text + " then";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 2 خط"))		//if شماره خط
                {
                    // Same form for the 2-line sensor, with the ifline keyword and channels 1 to
                    // 2.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "ifline. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex] + " then";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "ifline. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text + " then";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 2 نور"))		//if شماره خط
                {
                    // Same form for the 2-light sensor, with the iflight keyword and channels 1 to
                    // 2.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "iflight. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex] + " then";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "iflight. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text + " then";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 4 نور"))		//if شماره خط
                {
                    // Same form for the 4-light sensor, with the if4light keyword and channels 1
                    // to 4.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "if4light. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex] + " then";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "if4light. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text + " then";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر كلپ"))		//if شماره خط
                {
                    // The only channel item is "Pulse"; with on selected this gives "ifclap Pulse
                    // on then", lowercased to "pulse" when loading, which getPersian keeps as
                    // "pulse".
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                    {
                        string power = "";
                        switch (param2_cmbo.Items[param2_cmbo.SelectedIndex].ToString())
                        {
                            case "روشن":
                                power = "on";
                                break;
                            case "خاموش":
                                power = "off";
                                break;
                        }
                        s = s + "ifclap " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + power + " then";
                    }

                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر پراكسيميتي"))		//if شماره خط
                {
                    // Same form as the line sensors, with the iffar keyword and channels 1 to 4.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "iffar. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex] + " then";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "iffar. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text + " then";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 4 آتش"))		//if شماره خط
                {
                    // Same form as the line sensors, with the iffire keyword and channels 1 to 4.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "iffire. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex] + " then";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "iffire. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text + " then";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("دسته كنترل"))		//if شماره خط
                {
                    // Button number and state, for example "ifinput. 2 off then".
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                    {
                        string power = "";
                        switch (param2_cmbo.Items[param2_cmbo.SelectedIndex].ToString())
                        {
                            case "روشن":
                                power = "on";
                                break;
                            case "خاموش":
                                power = "off";
                                break;
                        }
                        s = s + "ifinput. " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + power + " then";

                    }

                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: ربات")       //حرکت ربات
                {
                    // The four Persian directions map to forward, backward, turnleft and
                    // turnright, followed by " = " and a register or the typed amount from
                    // param_txb2_1.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                    {
                        string move = "";
                        switch (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString())
                        {
                            case "جلو":
                                move = "forward";
                                break;
                            case "عقب":
                                move = "backward";
                                break;
                            case "چرخش به چپ":
                                move = "turnleft";
                                break;
                            case "چرخش به راست":
                                move = "turnright";
                                break;
                        }
                        if (param2_cmbo.Items[param2_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "elvotra " + move + " = " + param2_cmbo.Items[param2_cmbo.SelectedIndex];
                        else
                            if (param_txb2_1.Text != String.Empty)
                                s = s + "elvotra " + move + " = " + param_txb2_1.Text;

                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Builds the display text shown in the ListBox. It follows getCommand2's branch structure
        /// but keeps the Persian item texts and Persian keywords, and add_btn_Click treats an empty
        /// result as an incomplete command. goto and label use the typed text without the "l"
        /// prefix.
        /// </summary>
        private string getCommand()
        {
            string s = "";
            if (command_cmbo.SelectedIndex != -1)
            {
                if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: برو به")								//Goto
                {
                    s = s + "برو به  " + param_txb.Text;
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: else")//else
                {
                    s += "else";
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: پايان شرط")//endif
                {
                    s += "پايان شرط";
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: جمع")          //جمع
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " +
                                param2_cmbo.Items[param2_cmbo.SelectedIndex] + " + " +
                                param3_cmbo.Items[param3_cmbo.SelectedIndex];
                        else
                            if (param_txb3_1.Text != "")
                                s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " +
                                    param2_cmbo.Items[param2_cmbo.SelectedIndex] + " + " +
                                    param_txb3_1.Text;
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: تفريق")          //تفریق
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " +
                                param2_cmbo.Items[param2_cmbo.SelectedIndex] + " - " +
                                param3_cmbo.Items[param3_cmbo.SelectedIndex];
                        else
                            if (param_txb3_1.Text != "")
                                s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " +
                                    param2_cmbo.Items[param2_cmbo.SelectedIndex] + " - " +
                                    param_txb3_1.Text;
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: چراغ")       //چراغ
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        // The display keeps the Persian colour, side and state items exactly as
                        // chosen.
                        s = s + "چراغ " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex];
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: صبر")              //صبر
                {
                    if (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString() != "...")
                    {
                        s += "صبر " + param1_cmbo.Items[param1_cmbo.SelectedIndex];
                    }
                    else
                        if (param_txb_1.Text != String.Empty)
                            s = s + "صبر " + param_txb_1.Text;
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: صبر به ثانیه")              //صبر به ثانیه
                {
                    if (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString() != "...")
                    {
                        s += "صبر به ثانیه " + param1_cmbo.Items[param1_cmbo.SelectedIndex];
                    }
                    else
                        if (param_txb_1.Text != String.Empty)
                            s = s + "صبر به ثانیه " + param_txb_1.Text;
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: صبر به دقیقه" )             //صبر به دقیقه
                {
                    if (param1_cmbo.Items[param1_cmbo.SelectedIndex].ToString() != "...")
                    {
                        s += "صبر به دقیقه " + param1_cmbo.Items[param1_cmbo.SelectedIndex];
                    }
                    else
                        if (param_txb_1.Text != String.Empty)
                            s = s + "صبر به دقیقه " + param_txb_1.Text;
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: موتور")       //موتور
                {
                    // The display follows getCommand2's plus rule for typed numbers; a parse
                    // failure shows the error here too and leaves the display text empty, so
                    // add_btn_Click adds nothing.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                        if (param2_cmbo.Items[param2_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "موتور " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex];
                        else
                            if (param_txb2_1.Text != "")
                            {
                                try
                                {
                                    int a = Convert.ToInt32(param_txb2_1.Text);
                                    if (a >= 0)
                                        s = s + "موتور " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " + " + param_txb2_1.Text;
                                    else
                                        s = s + "موتور " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param_txb2_1.Text;
                                }
                                catch { MessageBox.Show("شما باید عدد وارد کنید", "روبورو", MessageBoxButton.OK, MessageBoxImage.Error); }
                            }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: موتور اضافي")       //موتور اضافه
                {
                    if (param1_cmbo.SelectedIndex != -1)
                        s = s + "موتور اضافي " + param1_cmbo.Items[param1_cmbo.SelectedIndex];
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: انتساب")      //مقداردهی
                {
                    // Same index rules as getCommand2, but here an unselected param1 or param2
                    // simply gives an empty result.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                    {
                        if (param2_cmbo.SelectedIndex < 20)
                            s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " + param2_cmbo.Items[param2_cmbo.SelectedIndex];
                        else
                            if (param2_cmbo.SelectedIndex == 20 && param_txb2_1.Text != "")
                                s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " + param_txb2_1.Text;
                            else if (param2_cmbo.SelectedIndex > 20 && param3_cmbo.SelectedIndex != -1)
                                s = s + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = "
                                    + param2_cmbo.Items[param2_cmbo.SelectedIndex] + "." + param3_cmbo.Items[param3_cmbo.SelectedIndex];
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: برچسب")		//برچسب
                {
                    // Keeps the typed text without the "l" prefix, so "5" displays as "5 :" while
                    // the source line is "l5 :".
                    s = s + param_txb.Text + " :";
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: for")		//for
                {
                    if (param1_cmbo.SelectedIndex != -1 && param_txb2.Text != "")
                        s = s + "for " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " + param_txb2.Text;
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: next")		//next
                {
                    s += "next";
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: اگر")		//if
                {
                    // The display uses Persian if and then words around the same operands as the
                    // source line.
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "اگر " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex] + " آنگاه";
                        else
                            if (param_txb3_1.Text != "")
                                s = s + "اگر " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text + " آنگاه";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: حسگر تماسي")		//if حسگر تماسی
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                    {
                        s = s + "اگر حسگر تماسي " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] +" آنگاه ";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 7 خط"))		//if شماره خط
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "اگر حسگر 7 خط " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex]+ " آنگاه ";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "اگر حسگر 7 خط " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text+ " آنگاه ";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 4 خط"))		//if شماره خط
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "اگر حسگر 4 خط " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex]+ " آنگاه ";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "اگر حسگر 4 خط " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text+ " آنگاه ";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 2 خط"))		//if شماره خط
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "اگر حسگر 2 خط " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex]+ " آنگاه ";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "اگر حسگر 2 خط " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text+ " آنگاه ";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 2 نور"))		//if شماره خط
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "اگر حسگر 2 نور " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex]+ " آنگاه ";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "اگر حسگر 2 نور " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text+ " آنگاه ";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 4 نور"))		//if شماره خط
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "اگر حسگر 4 نور " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex]+ " آنگاه ";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "اگر حسگر 4 نور " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text+ " آنگاه ";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر كلپ"))		//if شماره خط
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                    {
                        s = s + "اگر حسگر كلپ " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex]+ " آنگاه ";
                    }

                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر پراكسيميتي"))		//if شماره خط
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "اگر حسگر پراكسيميتي " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex]+ " آنگاه ";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "اگر حسگر پراكسيميتي " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text+ " آنگاه ";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("حسگر 4 آتش"))		//if شماره خط
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1 && param3_cmbo.SelectedIndex != -1)
                    {
                        if (param3_cmbo.Items[param3_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "اگر حسگر 4 آتش " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param3_cmbo.Items[param3_cmbo.SelectedIndex]+ " آنگاه ";
                        else
                            if (param_txb3_1.Text != String.Empty)
                                s = s + "اگر حسگر 4 آتش " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " " + param_txb3_1.Text+ " آنگاه ";
                    }
                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == ("دسته كنترل"))		//if شماره خط
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                    {
                        // The control-handle display adds a Persian word before then, so its
                        // wording differs from the other sensor conditions.
                        s = s + "اگر دسته كنترل " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " " + param2_cmbo.Items[param2_cmbo.SelectedIndex] + " باشد آنگاه";

                    }

                }
                else if (command_cmbo.Items[command_cmbo.SelectedIndex].ToString().ToLower() == "system.windows.controls.comboboxitem: ربات")       //حرکت ربات
                {
                    if (param1_cmbo.SelectedIndex != -1 && param2_cmbo.SelectedIndex != -1)
                    {
                        if (param2_cmbo.Items[param2_cmbo.SelectedIndex].ToString() != "...")
                            s = s + "ربات " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " + param2_cmbo.Items[param2_cmbo.SelectedIndex];
                        else
                            if (param_txb2_1.Text != String.Empty)
                                s = s + "ربات " + param1_cmbo.Items[param1_cmbo.SelectedIndex] + " = " + param_txb2_1.Text;

                    }
                }
            }
            return s;
        }
        #endregion

        #region actions
        /// <param name="par">load,new,open,save,saveas</param>
        public void DoAction(string par)
        {
            // Central entry for the load, new, open, save and saveas actions, called from
            // HelpExecuted. The branches are separate if statements on equality, so exactly one
            // runs for a listed string and none for any other.
            if (par == "load")
            {
                ElvotraCompilerCore compiler = null;
                try
                {
                    // Tries to open a closed port; on failure panel2 is shown so another port can
                    // be picked through comselect and Com_btn_Click, and the load goes no further
                    // because the port stays closed.
                    if (serialPort != null && !serialPort.IsOpen)
                    {
                        try
                        {
                            serialPort.Open();
                        }
                        catch(Exception er)
                        {
                            panel2.Visibility = Visibility.Visible;
                            MessageBox.Show(er.Message, "روبورو", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                    // Continues with an open port, or with no port at all, in which case the send
                    // timer runs but writes nothing.
                    if (serialPort == null || serialPort.IsOpen)
                    {
                        string error = "";
                        itemsToCode();
                        code = code.ToLower();
                        // Compiles the lowercased text with the sensor codes p1 and p2.
                        compiler = new ElvotraCompilerCore(code, p1, p2);
                        // Only Compile's return value decides here, whereas load_btn_Click also
                        // accepts a zero error count.
                        if (compiler.Compile())
                        {
                            error_Box.Visibility = System.Windows.Visibility.Hidden;
                            if (MessageBox.Show("آیا می خواهید که برنامه لود شود؟",
                                "روبورو", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                program = compiler.BinaryProgram;
                                Panel1.Visibility = System.Windows.Visibility.Visible;
                                pc = compiler.PC;
                                // Appends eight 0xf5 bytes at positions pc to pc + 7 and extends
                                // pc by 8, so they are sent after the program. This needs
                                // BinaryProgram to have at least pc + 8 elements; otherwise the
                                // indexer throws and the catch below reports it. For PC 40 it
                                // writes indices 40 to 47 and sends 48 program bytes.
                                for (int i = 0; i < 8; i++)
                                {
                                    program[pc + i] = 0xf5;
                                }
                                pc += 8;
                                sendPc = 0;
                                // 30 ms per byte; at 4800 baud a byte takes about 2.1 ms, so the
                                // line idles for most of each interval. For pc 48 the send takes
                                // the header, 48 bytes and two zero bytes: 51 ticks, about 1.5 s.
                                if (timer1 == null || !(timer1.IsEnabled))
                                {
                                    timer1 = new System.Windows.Threading.DispatcherTimer();
                                    timer1.Interval = TimeSpan.FromMilliseconds(30);
                                    timer1.Tick += new EventHandler(timer1_Tick);
                                    timer1.Start();
                                }
                            }
                        }
                        else
                        {
                            // Shows the error count, then replaces error_Box's text with the
                            // compiler's message and makes the box visible.
                            error = String.Format("{0} خطا یافت شد\r\n", compiler.ErrorCount);
                            MessageBox.Show(error, "روبورو", MessageBoxButton.OK, MessageBoxImage.Error);
                            error_Box.Text = "";
                            error_Box.Text = compiler.ErrorMessage;
                            error_Box.Visibility = System.Windows.Visibility.Visible;
                            
                        }
                        // The compiler is closed after either compile outcome here, and in the
                        // catch when an exception escapes after it was created.
                        compiler.Close();
                    }
                }
                catch (Exception er)
                {
                    if (compiler != null) compiler.Close();
                    MessageBox.Show(er.Message, "روبورو", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            // Clears the rows without a save prompt; lastPath stays, so a later save overwrites
            // the previous file.
            if (par == "new")				//new item
            {
                try
                {
                    list.Clear();
                    IEnumerable<Class2> query1 = from a in list
                                                 select a;
                    listBoxCode.ItemsSource = query1;
                }
                catch { }
            }
            // Same flow as open_btn_Click, except that the ListBox is rebound to the emptied list
            // before codeToItems refills it, and any exception outside the inner read is
            // swallowed.
            if (par == "open")				//OpenFile
            {
                try
                {
                    itemsToCode();
                    if (code != lastCode)
                    {
                        if (MessageBox.Show("آیا میخواهید برنامه خود را ذخیره کنید؟",
                            "روبورو", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            itemsToCode();
                            // With no known path the user picks one; cancelling returns from
                            // DoAction and abandons the open.
                            if (String.IsNullOrEmpty(lastPath))
                            {
                                saveFileDialog1.Filter = "Elvotra Files (*.nad)|*.nad|All files (*.*)|*.*";
                                if (saveFileDialog1.ShowDialog(this) == true)
                                {
                                    lastPath = saveFileDialog1.FileName;
                                    Stream stream1 = new FileStream(lastPath, FileMode.Create);
                                    stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                                    stream1.Close();
                                }
                                else return;
                            }
                            else
                            {
                                Stream stream1 = new FileStream(lastPath, FileMode.Create);
                                stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                                stream1.Close();
                            }
                            lastCode = String.Copy(code);
                        }
                    }
                    openFileDialog1.Filter = "Elvotra Files (*.nad)|*.nad|All files (*.*)|*.*";
                    if (openFileDialog1.ShowDialog(this) == true)
                    {
                        Stream stream1 = null;
                        try
                        {
                            stream1 = openFileDialog1.OpenFile();
                            if (stream1.CanRead)
                            {
                                byte[] buffer = new byte[stream1.Length];
                                stream1.Read(buffer, 0, (int)stream1.Length);
                                code = System.Text.Encoding.ASCII.GetString(buffer);
                                stream1.Close();
                                lastCode = String.Copy(code);
                                lastPath = openFileDialog1.FileName;
                                list.Clear();
                                IEnumerable<Class2> query1 = from a in list
                                                             select a;
                                listBoxCode.ItemsSource = query1;
                                codeToItems();
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message, "روبورو", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
                catch { }
            }

            // Same as save_btn_Click inside a silent catch; a failed write leaves lastCode
            // unchanged, so the program still counts as changed.
            if (par == "save") //Save File
            {
                try
                {
                    itemsToCode();
                    if (lastPath == "")
                    {
                        saveFileDialog1.FileName = "myProgram";
                        saveFileDialog1.DefaultExt = ".nad";
                        saveFileDialog1.Filter = "Elvotra Files (*.nad)|*.nad|All files (*.*)|*.*";
                        if (saveFileDialog1.ShowDialog() == true)
                        {
                            lastPath = saveFileDialog1.FileName;
                            Stream stream1 = saveFileDialog1.OpenFile();
                            stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                            stream1.Close();
                        }
                        else return;
                    }
                    else
                    {
                        Stream stream1 = new FileStream(lastPath, FileMode.Create);
                        stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                        stream1.Close();
                    }
                    lastCode = String.Copy(code);
                }
                catch { }
            }
            // Same as saveas_btn_Click inside a silent catch.
            if (par == "saveas")//Save As
            {
                try
                {
                    itemsToCode();
                    saveFileDialog1.FileName = "myProgram";
                    saveFileDialog1.DefaultExt = ".nad";
                    saveFileDialog1.Filter = "Elvotra Files (*.nad)|*.nad|All files (*.*)|*.*";
                    if (saveFileDialog1.ShowDialog(this) == true)
                    {
                        lastPath = saveFileDialog1.FileName;
                        Stream stream1 = new FileStream(lastPath, FileMode.Create);
                        stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                        stream1.Close();
                    }
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// Joins each row's fcode in ListBox order, each followed by '\r'. Rows "led red left on"
        /// and "wait R.01" give "led red left on\rwait R.01\r"; no rows give "". The result is both
        /// the saved file body and the compiler input.
        /// </summary>
        protected void itemsToCode()
        {
            code = "";
            for (int i = 0; i < listBoxCode.Items.Count; i++)
            {
                code = code + (listBoxCode.Items[i] as Class2).fcode + '\r';
            }
        }

        protected void itemsToCode2()
        {
            code = "";
            for (int i = 0; i < listBoxCode.Items.Count; i++)
            {
                code = code + (listBoxCode.Items[i] as Class2).Name + '\r';
            }
        }

        /// <summary>
        /// Splits code into lines and appends one row per line to list, with the line as fcode and
        /// its getPersian translation as Name, then rebinds the ListBox. Callers clear list first,
        /// and the rows are added after whatever list still holds.
        /// </summary>
        protected void codeToItems()
        {
            if (!String.IsNullOrEmpty(code))
            {
                // '\n' becomes '\r' so either separator ends a line; a "\r\n" pair therefore
                // becomes two terminators, and the empty text between them becomes a row of its
                // own.
                code = code.Replace('\n', '\r');
                int start = 0, index;
                String str;
                String fstr = "";
                do
                {
                    // Trace for "a\rb\r": index 1 gives row "a" and start 2; index 3 gives row "b"
                    // and start 4; the loop test 3 < 3 fails, so the final terminator adds no
                    // empty row. Without a final '\r', the last line is taken by the index -1
                    // branch.
                    index = code.IndexOf("\r", start);
                    if (index == -1)
                    {
                        str = code.Substring(start);
                        fstr = getPersian(str);
                        // The last unterminated line takes ind without advancing it; add_btn_Click
                        // increments before use, so its next row still gets a different Id.
                        list.Add(new Class2() { Id = ind, Name = fstr, fcode = str });
                        break;
                    }
                    else
                    {
                        str = code.Substring(start, index - start);
                        fstr = getPersian(str);
                        list.Add(new Class2() { Id = ind, Name = fstr, fcode = str });
                        start = index + 1;
                        // ind advances after each terminated line, so rows from one file get
                        // consecutive Ids starting from the value ind had on entry.
                        ind++;
                    }
                } while (index < code.Length - 1);
            }

            // Rebinds even when code is empty, so the ListBox shows the cleared list.
            IEnumerable<Class2> query1 = from a in list
                                         select a;
            listBoxCode.ItemsSource = query1;
        }

    #region translate
        /// <summary>
        /// Returns the next token of text starting at inputpc and moves inputpc past it. A run of
        /// '\r' gives "endln", spaces and tabs are skipped, a run of operator characters forms one
        /// token, and any other run up to a delimiter forms a word. Once the text is used up it
        /// returns the sentinel "akhar".
        /// </summary>
        private string nexttoken(string text, ref int inputpc)
        {
            int newinputpc = 0;
            while (inputpc < text.Length)
            {
                switch (text[inputpc])
                {
                    // Consecutive '\r' characters collapse into one "endln" token.
                    case '\r':
                        while (inputpc < text.Length && text[inputpc] == '\r') inputpc++;
                        return "endln";
                    case ' ':
                    case '\t':
                        // Blanks produce no token; the loop goes on from the next non-blank
                        // character.
                        while (inputpc < text.Length &&
                            (text[inputpc] == ' ' || text[inputpc] == '\t')) inputpc++;
                        break;
                    case '(':
                    case ')':
                    case ',':
                    case '=':
                    case '^':
                    case ';':
                    case '&':
                    case '|':
                    case '*':
                    case '+':
                    case '-':
                    case '/':
                    case '>':
                    case '<':
                    case '.':
                    case ':':
                    case '!':
                        // The run takes every consecutive operator character, so "R.01" yields
                        // "R", "." and "01", while "==", "<=" or "=>" each come back as one token.
                        newinputpc = 0;
                        while (inputpc + newinputpc < text.Length &&
                            (text[inputpc + newinputpc] == '/' || text[inputpc + newinputpc] == '-' ||
                            text[inputpc + newinputpc] == '+' || text[inputpc + newinputpc] == '=' ||
                            text[inputpc + newinputpc] == '^' || text[inputpc + newinputpc] == '*' ||
                            text[inputpc + newinputpc] == ',' || text[inputpc + newinputpc] == '.' ||
                            text[inputpc + newinputpc] == ';' || text[inputpc + newinputpc] == ':' ||
                            text[inputpc + newinputpc] == '!' || text[inputpc + newinputpc] == '>' ||
                            text[inputpc + newinputpc] == '<' || text[inputpc + newinputpc] == '(' ||
                            text[inputpc + newinputpc] == ')' ||
                            text[inputpc + newinputpc] == '&' || text[inputpc + newinputpc] == '|')) newinputpc++;
                        string token = text.Substring(inputpc, newinputpc);
                        inputpc += newinputpc;
                        return token;
                    default:
                        // Words stop at any operator character, blank, tab or '\r'; "if7line."
                        // gives "if7line", and the next call returns ".".
                        while (inputpc + newinputpc < text.Length &&
                            (text[inputpc + newinputpc] != '/' && text[inputpc + newinputpc] != '-' &&
                            text[inputpc + newinputpc] != '+' && text[inputpc + newinputpc] != '=' &&
                            text[inputpc + newinputpc] != '^' && text[inputpc + newinputpc] != '*' &&
                            text[inputpc + newinputpc] != ',' && text[inputpc + newinputpc] != '.' &&
                            text[inputpc + newinputpc] != ';' && text[inputpc + newinputpc] != ':' &&
                            text[inputpc + newinputpc] != '!' && text[inputpc + newinputpc] != '>' &&
                            text[inputpc + newinputpc] != '<' && text[inputpc + newinputpc] != '(' &&
                            text[inputpc + newinputpc] != ')' && text[inputpc + newinputpc] != '&' &&
                            text[inputpc + newinputpc] != ' ' && text[inputpc + newinputpc] != '\r' &&
                            text[inputpc + newinputpc] != '|' &&
                            text[inputpc + newinputpc] != '\t')) newinputpc++;
                        token = text.Substring(inputpc, newinputpc);
                        inputpc += newinputpc;
                        return token;
                }
            }
            // Reached when only blanks remained or inputpc was already at the end; getPersian
            // stops its loop on this value.
            return "akhar";
        }

        /// <summary>
        /// Returns true when every character is a digit. The empty string also returns true,
        /// because the loop stops at i 0, which equals the length, so callers check for empty text
        /// first.
        /// </summary>
        private static bool isnum(string s)
        {
            int i = 0;
            while (i < s.Length && s[i] >= '0' && s[i] <= '9') i++;
            if (i == s.Length) return true; else return false;
        }

        /// <summary>
        /// Translates one source line into display text, token by token: known keywords become
        /// Persian words, other tokens are copied, and each is followed by a space except ".". For
        /// "if7line. 3 &gt; R.05 then" the result is the Persian 7-line condition words, ".3 &gt; R
        /// .05 " and the Persian then word. codeToItems uses it so opened rows get display text
        /// similar to what getCommand produces.
        /// </summary>
        private string getPersian(String param)
        {
            int inc = 0;
            string k = "";
            string s = "";
            // Stops when inc reaches the end or the sentinel comes back; lines from codeToItems
            // contain no '\r', so "endln" does not arise here.
            while (inc < param.Length && k != "akhar")
            {
                k = nexttoken(param, ref inc);
                switch (k)
                {
                    case "led":
                        s = s + "چراغ ";
                        break;
                    case "motor":
                        s = s + "موتور ";
                        break;
                    case "emotor":
                        s = s + "موتور اضافي ";
                        break;
                    case "left":
                        s = s + "چپ ";
                        break;
                    case "right":
                        s = s + "راست ";
                        break;
                    case "on":
                        s = s + "روشن ";
                        break;
                    case "off":
                        s = s + "خاموش ";
                        break;
                    case "red":
                        s = s + "قرمز ";
                        break;
                    case "green":
                        s = s + "سبز ";
                        break;
                    case "yellow":
                        s = s + "زرد ";
                        break;
                    case "+":
                        s = s + "+ ";
                        break;
                    case "-":
                        s = s + "- ";
                        break;
                    case ">":
                        s = s + "> ";
                        break;
                    case "<":
                        s = s + "< ";
                        break;
                    case "==":
                        s = s + "== ";
                        break;
                    case "!=":
                        s = s + "!= ";
                        break;
                    case "=>":
                        s = s + "=> ";
                        break;
                    case "<=":
                        s = s + "<= ";
                        break;
                    case "=":
                        s = s + "= ";
                        break;
                    case "if":
                        s = s + "اگر ";
                        break;
                    case "endif":
                        s = s + "پايان شرط ";
                        break;
                    // Matching is case-sensitive: an uppercase "R" hits this case, and a lowercase
                    // "r" goes through the default branch, which copies it the same way.
                    case "R":
                        s = s + "R ";
                        break;
                    // The dot is appended with no trailing space, so "R.01" displays as "R .01 ".
                    case ".":
                        s = s + ".";
                        break;
                    case "iftouch":
                        s = s + "اگر حسگر تماسي ";
                        break;
                    case "goto":
                        s = s + "برو به ";
                        break;
                    case "wait":
                        s = s + "صبر ";
                        break;
                    case "waitsecond":
                        s = s + "صبر به ثانیه ";
                        break;
                    case "waitmin":
                        s = s + "صبر به دقیقه ";
                        break;
                    case "iffire":
                        s = s + "اگر حسگر 4 آتش ";
                        break;
                    case "ifinput":
                        s = s + "اگر دسته كنترل ";
                        break;
                    case "ifclap":
                        s = s + "اگر حسگر كلپ ";
                        break;
                    case "if4light":
                        s = s + "اگر حسگر 4 نور ";
                        break;
                    case "pulse":
                        s = s + "pulse ";
                        break;
                    case "ifline":
                        s = s + "اگر حسگر 2 خط ";
                        break;
                    case "iflight":
                        s = s + "اگر حسگر 2 نور ";
                        break;
                    case "if4line":
                        s = s + "اگر حسگر 4 خط ";
                        break;
                    case "if7line":
                        s = s + "اگر حسگر 7 خط ";
                        break;
                    case "iffar":
                        s = s + "اگر حسگر پراكسيميتي ";
                        break;
                    case "then":
                        s = s + "سپس ";
                        break;
                    case "elvotra":
                        s = s + "ربات ";
                        break;
                    case "stop":
                        s = s + "ایست ";
                        break;
                    case "cw":
                        s = s + "چرخش به بالا ";
                        break;
                    case "ccw":
                        s = s + "چرخش به پایین ";
                        break;
                    case "forward":
                        s = s + "جلو ";
                        break;
                    case "backward":
                        s = s + "عقب ";
                        break;
                    case "turnleft":
                        s = s + "چرخش به چپ ";
                        break;
                    case "turnright":
                        s = s + "چرخش به راست ";
                        break;
                    // Numbers, register digits, labels, sensor names and any unlisted word are
                    // copied unchanged, each followed by a space.
                    default:
                        s = s + k + " ";
                        break;

                }

            }
            return s;
        }

        private void param_txb3_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
        # endregion

        #region Footer_buttoms
        /// <summary>
        /// Offers to save when the rows differ from lastCode. Yes saves, asking for a path if none
        /// is known, then closes the port and the window; No asks for a second confirmation before
        /// closing; Cancel, or cancelling the save dialog, keeps the window open. An unchanged
        /// program needs only the confirmation. Any exception shows a warning and keeps the window.
        /// </summary>
        private void Close_btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                itemsToCode();
                if (code != lastCode)
                {
                    MessageBoxResult result = MessageBox.Show("آیا می خواهید برنامه خود را ذخیره کنید؟?",
                        "روبورو",
                        MessageBoxButton.YesNoCancel,
                        MessageBoxImage.Question);
                    if (result == MessageBoxResult.Yes)
                    {
                        itemsToCode();
                        if (lastPath == "")
                        {
                            saveFileDialog1.FileName = "myProgram";
                            saveFileDialog1.DefaultExt = ".nad";
                            saveFileDialog1.Filter = "Elvotra Files (*.nad)|*.nad|All files (*.*)|*.*";
                            if (saveFileDialog1.ShowDialog() == true)
                            {
                                lastPath = saveFileDialog1.FileName;
                                Stream stream1 = new FileStream(lastPath, FileMode.Create);
                                stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                                stream1.Close();
                            }
                            else return;
                        }
                        else
                        {
                            Stream stream1 = new FileStream(lastPath, FileMode.Create);
                            stream1.Write(System.Text.Encoding.ASCII.GetBytes(code), 0, code.Length);
                            stream1.Close();
                        }
                        // The port is closed before the window so it is released before Close
                        // runs.
                        if (serialPort != null)
                            serialPort.Close();
                        Close();
                    }
                    else if (result == MessageBoxResult.No)
                    {
                        // Discarding changes needs this second confirmation; answering No keeps
                        // the window and its unsaved rows.
                        if (MessageBox.Show("براي خروج اطمينان داريد؟",
                            "روبورو", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            if (serialPort != null) serialPort.Close();
                            Close();
                        }
                    }
                }
                else
                {
                    if (MessageBox.Show("براي خروج اطمينان داريد؟",
                    "روبورو", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        if (serialPort != null) serialPort.Close();
                        Close();
                    }
                }
            }
            catch
            {
                MessageBox.Show(
                    "A problem has been occurred! Please try again", "Warning", MessageBoxButton.OK,
                    MessageBoxImage.Warning);
            }

        }

        /// <summary>
        /// Creates a port for the chosen name with the same settings as Window_Loaded and opens it
        /// at once, hiding panel2 on success; an open error shows a message and leaves panel2
        /// visible. An empty choice sets serialPort to null, after which loads run their timer
        /// without writing.
        /// </summary>
        private void Com_btn_Click(object sender, RoutedEventArgs e)
        {
            portName = Select_COM;
            if (portName != String.Empty)
            {
                try
                {
                    serialPort = new System.IO.Ports.SerialPort(portName);
                    serialPort.BaudRate = 4800;
                    serialPort.Parity = Parity.None;
                    serialPort.StopBits = StopBits.One;
                    serialPort.Open();
                    panel2.Visibility = Visibility.Hidden;
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message, "Elvotra", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                // A null port makes the load path skip the open step and run the send sequence
                // without any writes.
                serialPort = null;
                panel2.Visibility = Visibility.Hidden;
            }

        }

        /// <summary>
        /// Index k from 0 to 19 selects "COM" followed by k + 1, so index 4 gives "COM5"; index 20
        /// selects no port. Any other index leaves Select_COM unchanged.
        /// </summary>
        private void comselect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (comselect.SelectedIndex)
            {

                case 0: Select_COM = "COM1";
                    break;
                case 1: Select_COM = "COM2";
                    break;
                case 2: Select_COM = "COM3";
                    break;
                case 3: Select_COM = "COM4";
                    break;
                case 4: Select_COM = "COM5";
                    break;
                case 5: Select_COM = "COM6";
                    break;
                case 6: Select_COM = "COM7";
                    break;
                case 7: Select_COM = "COM8";
                    break;
                case 8: Select_COM = "COM9";
                    break;
                case 9: Select_COM = "COM10";
                    break;
                case 10: Select_COM = "COM11";
                    break;
                case 11: Select_COM = "COM12";
                    break;
                case 12: Select_COM = "COM13";
                    break;
                case 13: Select_COM = "COM14";
                    break;
                case 14: Select_COM = "COM15";
                    break;
                case 15: Select_COM = "COM16";
                    break;
                case 16: Select_COM = "COM17";
                    break;
                case 17: Select_COM = "COM18";
                    break;
                case 18: Select_COM = "COM19";
                    break;
                case 19: Select_COM = "COM20";
                    break;
                // The empty string is the value Com_btn_Click treats as no port.
                case 20: Select_COM = String.Empty;
                    break;
            }
        }
        #endregion

        #region page2
        /// <summary>
        /// Cycles through five groups of head, name and mail elements in the order 1, 2, 4, 3, 5
        /// and back to 1, hiding the current group and showing the next. The checks run in that
        /// order, so if several groups are visible the first match wins; with none visible, group 1
        /// is shown.
        /// </summary>
        private void go_Click(object sender, RoutedEventArgs e)
        {
            if (name.Visibility == System.Windows.Visibility.Visible)
            {
                name.Visibility = System.Windows.Visibility.Hidden;
                mail.Visibility = System.Windows.Visibility.Hidden;
                head.Visibility = System.Windows.Visibility.Hidden;

                head2.Visibility = System.Windows.Visibility.Visible;
                name2.Visibility = System.Windows.Visibility.Visible;
                mail2.Visibility = System.Windows.Visibility.Visible;

            }
            else
            if (name2.Visibility == System.Windows.Visibility.Visible)
            {
                name4.Visibility = System.Windows.Visibility.Visible;
                mail4.Visibility = System.Windows.Visibility.Visible;
                head4.Visibility = System.Windows.Visibility.Visible;

                head2.Visibility = System.Windows.Visibility.Hidden;
                name2.Visibility = System.Windows.Visibility.Hidden;
                mail2.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            if (name4.Visibility == System.Windows.Visibility.Visible)
            {
                name3.Visibility = System.Windows.Visibility.Visible;
                mail3.Visibility = System.Windows.Visibility.Visible;
                head3.Visibility = System.Windows.Visibility.Visible;

                head4.Visibility = System.Windows.Visibility.Hidden;
                name4.Visibility = System.Windows.Visibility.Hidden;
                mail4.Visibility = System.Windows.Visibility.Hidden;
            }
            else if (name3.Visibility == System.Windows.Visibility.Visible)
            {
                name3.Visibility = System.Windows.Visibility.Hidden;
                mail3.Visibility = System.Windows.Visibility.Hidden;
                head3.Visibility = System.Windows.Visibility.Hidden;

                head5.Visibility = System.Windows.Visibility.Visible;
                name5.Visibility = System.Windows.Visibility.Visible;
                mail5.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                name.Visibility = System.Windows.Visibility.Visible;
                mail.Visibility = System.Windows.Visibility.Visible;
                head.Visibility = System.Windows.Visibility.Visible;

                head5.Visibility = System.Windows.Visibility.Hidden;
                name5.Visibility = System.Windows.Visibility.Hidden;
                mail5.Visibility = System.Windows.Visibility.Hidden;
            }

        }

        /// <summary>
        /// Shows intro with group 1 and hides groups 2 to 5, so the next go_Click moves on to group
        /// 2.
        /// </summary>
        private void info_Click(object sender, RoutedEventArgs e)
        {
            head.Visibility = System.Windows.Visibility.Visible;
            name.Visibility = System.Windows.Visibility.Visible;
            mail.Visibility = System.Windows.Visibility.Visible;
            head2.Visibility = System.Windows.Visibility.Hidden;
            name2.Visibility = System.Windows.Visibility.Hidden;
            mail2.Visibility = System.Windows.Visibility.Hidden;
            head3.Visibility = System.Windows.Visibility.Hidden;
            name3.Visibility = System.Windows.Visibility.Hidden;
            mail3.Visibility = System.Windows.Visibility.Hidden;
            head4.Visibility = System.Windows.Visibility.Hidden;
            name4.Visibility = System.Windows.Visibility.Hidden;
            mail4.Visibility = System.Windows.Visibility.Hidden;
            head5.Visibility = System.Windows.Visibility.Hidden;
            name5.Visibility = System.Windows.Visibility.Hidden;
            mail5.Visibility = System.Windows.Visibility.Hidden;
            intro.Visibility = Visibility.Visible;

        }

        /// <summary>
        /// Hides only intro; the visibility of the five groups stays as it is.
        /// </summary>
        private void hide_Click(object sender, RoutedEventArgs e)
        {
            intro.Visibility = Visibility.Hidden;
        }
        #endregion

    }
}
