/*
 * Runs the main window of a media player built on a VLC-backed WPF control. A library table, dt,
 * holds file names and full paths. It is filled from the shared and per-user Music and Videos
 * folders and from folders saved in a playlist XML file, while a favourites table, dt_fav, is
 * loaded from a second XML file. Playback handlers match the selected list box text against the
 * Music column of the right table, load that path into myVlcControl, and keep the play, pause and
 * stop indicators and two animated images in step. Shared fields steer what happens next: playtype
 * picks the library or the favourites list, rep makes next and previous replay the current item,
 * and pause makes a play request resume instead of reload. At construction the window checks an
 * activation record file; when neither a valid activation nor the trial period applies, it hides
 * itself and opens the registration window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xml;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops.Signatures.LibVlc.MediaListPlayer;
using Vlc.DotNet.Core.Medias;
using Vlc.DotNet.Wpf;
using WpfAnimatedGif;

namespace ValneVia
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        [DllImport("user32.dll")] // returns the current DoubleClick Settings of the System / User
        private static extern uint GetDoubleClickTime();
        bool isDragging = false;
        bool fileIsPlaying = false;
        /// <summary>
        /// Activation record file that checkRegistration creates on first run and reads on every
        /// start. It sits in the same folder as the playlist and favourites files, and that folder
        /// is created on demand by whichever of the three writers runs first.
        /// </summary>
        string authpath = @"C:\ValneVia\Playlist\Sys_auth.xml"; 
        int pau = 0;
        /// <summary>
        /// One-shot timer whose interval is the system double-click time in milliseconds. With
        /// AutoReset false it turns Enabled back to false after its single interval, so the video
        /// mouse handlers use Enabled to tell whether a first click landed recently. No Elapsed
        /// handler is attached; only Enabled is read.
        /// </summary>
        Timer timeClick = new Timer(GetDoubleClickTime()) { AutoReset = false };
        /// <summary>
        /// Tracks whether the window is in its full-screen layout. The mouse-move, mouse-enter and
        /// wheel handlers only show the overlay controls while it is true, and the double-click,
        /// maximize, full-screen and fit-screen handlers change it.
        /// </summary>
        bool fullScreen = false;
        /// <summary>
        /// True while the user holds the position slider. VlcControlOnPositionChanged then leaves
        /// the slider alone, and SliderValueChanged pushes each slider move into the player as a
        /// seek instead.
        /// </summary>
        private bool myPositionChanging;
        private DispatcherTimer timer;
        private timerTick tick;
        string sec;
        string min;
        string hours;
        string paths;
        /// <summary>
        /// Top-level files of the folder last passed to GetFiles. Each call replaces the whole
        /// collection, so a caller must finish iterating it before scanning the next folder.
        /// </summary>
        ObservableCollection<string> mFileList;
        double currentposition = 0;
        int maxi = 0;
        /// <summary>
        /// Library table. The Music column holds the file name after the last backslash and the
        /// Path column the full path. The constructor adds both columns before AddLib fills the
        /// table, and every library play handler finds a path by matching list box text against
        /// Music.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Playlist XML whose Records/Record/Dir entries are extra library folders. btnfol_click
        /// adds them, btn_remfol removes them and the end of AddLib scans them.
        /// </summary>
        string dirpath = @"C:\ValneVia\Playlist\Playlist.xml";
        /// <summary>
        /// Repeat flag. At 0, next, previous and end-of-media move through the list; at 1 they
        /// reload the current item. repeat_capture is the only code in this class that assigns it,
        /// and it sets it to 1.
        /// </summary>
        int rep = 0;
        int visi = 0;
        int remfol = 0;
        /// <summary>
        /// Net count of speed-up and slow-down clicks since the last normal-speed click, which
        /// resets it to 0.
        /// </summary>
        int faster = 0;
        int forward = 1;
        int backward = 0;
        int vol = 0;
        /// <summary>
        /// Favourites table with Dir (full path, which may use forward slashes) and Music (file
        /// name) columns. myFavoritelist replaces this reference with a freshly loaded table each
        /// time it reads the file.
        /// </summary>
        DataTable dt_fav = new DataTable();
        int addfavi = 0;
        /// <summary>
        /// Favourites XML file. addfav_click creates it with an empty Records root when missing and
        /// appends Record entries; remfav_click deletes them.
        /// </summary>
        string favxmlpath = @"C:\ValneVia\Playlist\fav.xml";
        /// <summary>
        /// Chooses which list drives navigation: 0 for listBox1 backed by dt, 1 for listBox2 backed
        /// by dt_fav. Double-clicking an item in either list sets it, and the next, previous,
        /// repeat and end-of-media code branches on it.
        /// </summary>
        int playtype = 0;
        /// <summary>
        /// Set to 1 by the pause handlers so the next play request resumes the loaded media instead
        /// of reloading it. Resuming resets it to 0, and so does any selection change in listBox1.
        /// </summary>
        int pause = 0;
        public MainWindow()
        {
            // InitializeComponent must run first, because checkRegistration, FullScreen and AddLib
            // all reach named controls that only exist after it.
            InitializeComponent();
            checkRegistration();
            FullScreen();
            // Each RoutedCommand below exists only to carry one key gesture, and its
            // CommandBinding routes that gesture to an existing click handler. Handlers declared
            // with RoutedEventArgs or EventArgs still fit ExecutedRoutedEventHandler, because
            // ExecutedRoutedEventArgs derives from those types and method group conversion accepts
            // parameter types from base classes.
            RoutedCommand cmd = new RoutedCommand();
            cmd.InputGestures.Add(new KeyGesture(Key.OemPlus, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd, VolInc_click));
            RoutedCommand cmd1 = new RoutedCommand();
            cmd1.InputGestures.Add(new KeyGesture(Key.OemMinus, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd1, VolDec_click));
            RoutedCommand cmd2 = new RoutedCommand();
            cmd2.InputGestures.Add(new KeyGesture(Key.D, ModifierKeys.Alt));
            CommandBindings.Add(new CommandBinding(cmd2, RadioButton_Checked_1));
            RoutedCommand cmd3 = new RoutedCommand();
            cmd3.InputGestures.Add(new KeyGesture(Key.T, ModifierKeys.Alt));
            CommandBindings.Add(new CommandBinding(cmd3, favPlaylist_click));
            RoutedCommand cmd4 = new RoutedCommand();
            cmd4.InputGestures.Add(new KeyGesture(Key.F, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd4, btnfolopen_click));
            RoutedCommand cmd5 = new RoutedCommand();
            cmd5.InputGestures.Add(new KeyGesture(Key.O, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd5, button4_Click));
            RoutedCommand cmd6 = new RoutedCommand();
            cmd6.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd6, ButtonStopClick));
            RoutedCommand cmd7 = new RoutedCommand();
            cmd7.InputGestures.Add(new KeyGesture(Key.P, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd7, Playandpause_click));
            RoutedCommand cmd8 = new RoutedCommand();
            // Ctrl+Up goes to the next item and Ctrl+Down to the previous one. Both go through the
            // ApplicationCommands handlers, which behave differently from the on-screen buttons.
            cmd8.InputGestures.Add(new KeyGesture(Key.Up, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd8, Next_click));
            RoutedCommand cmd9 = new RoutedCommand();
            cmd9.InputGestures.Add(new KeyGesture(Key.Down, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd9, Previous_click));
            RoutedCommand cmd10 = new RoutedCommand();
            cmd10.InputGestures.Add(new KeyGesture(Key.I, ModifierKeys.Alt));
            CommandBindings.Add(new CommandBinding(cmd10, minimize_Click));
            // This binding is named c11 and the next one cmd11; they are separate commands. Ctrl+U
            // re-shows the window, and Alt+M toggles the maximized state.
            RoutedCommand c11 = new RoutedCommand();
            c11.InputGestures.Add(new KeyGesture(Key.U, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(c11, hide_Click));
            RoutedCommand cmd11 = new RoutedCommand();
            cmd11.InputGestures.Add(new KeyGesture(Key.M, ModifierKeys.Alt));
            CommandBindings.Add(new CommandBinding(cmd11, maximize_Click));
            RoutedCommand cmd12 = new RoutedCommand();
            cmd12.InputGestures.Add(new KeyGesture(Key.N, ModifierKeys.Alt));
            CommandBindings.Add(new CommandBinding(cmd12, exitFullscreen_click));
            RoutedCommand cmd13 = new RoutedCommand();
            cmd13.InputGestures.Add(new KeyGesture(Key.Right, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd13, SlideForward_click));
            RoutedCommand cmd14 = new RoutedCommand();
            cmd14.InputGestures.Add(new KeyGesture(Key.Left, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd14, SlideBackward_click));
            RoutedCommand cmd15 = new RoutedCommand();
            cmd15.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Alt));
            CommandBindings.Add(new CommandBinding(cmd15, VolMute_click));
            RoutedCommand cmd16 = new RoutedCommand();
            cmd16.InputGestures.Add(new KeyGesture(Key.E, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmd16, exit_Click));
            // Ctrl+E, Alt+F4 and, further down, a bare Escape all close the window through
            // exit_Click.
            RoutedCommand cmd17 = new RoutedCommand();
            cmd17.InputGestures.Add(new KeyGesture(Key.F4, ModifierKeys.Alt));
            CommandBindings.Add(new CommandBinding(cmd17, exit_Click));
            RoutedCommand cmd18 = new RoutedCommand();
            cmd18.InputGestures.Add(new KeyGesture(Key.P, ModifierKeys.Alt));
            CommandBindings.Add(new CommandBinding(cmd18, Playlist_click));
            RoutedCommand cmd19 = new RoutedCommand();
            cmd19.InputGestures.Add(new KeyGesture(Key.W, ModifierKeys.Alt));
            CommandBindings.Add(new CommandBinding(cmd19, minimal_click));
            RoutedCommand cmd20 = new RoutedCommand();
            cmd20.InputGestures.Add(new KeyGesture(Key.Escape, ModifierKeys.None));
            CommandBindings.Add(new CommandBinding(cmd20, exit_Click));
            RoutedCommand cmd21 = new RoutedCommand();
            cmd21.InputGestures.Add(new KeyGesture(Key.F1, ModifierKeys.None));
            CommandBindings.Add(new CommandBinding(cmd21, help_click));
            RoutedCommand cmd22= new RoutedCommand();
            cmd22.InputGestures.Add(new KeyGesture(Key.F2, ModifierKeys.None));
            CommandBindings.Add(new CommandBinding(cmd22, youtube_click));
            // The columns must exist before AddLib and MainContainer_Loaded add two-value rows,
            // because DataRowCollection.Add maps the values to columns by position: name first,
            // path second.
            dt.Columns.Add("Music", typeof(string));
            dt.Columns.Add("Path", typeof(string));
            // The library is scanned and the favourites file read during construction, so both
            // lists are filled before the window first appears.
            AddLib();
            myFavoritelist();
            // Media passed on the command line is handled only after the window has loaded, once
            // the library and favourites lists are in place.
            Loaded += MainContainer_Loaded;
            // These two events keep the slider and time text in step with playback. The slider
            // handlers detach and reattach PositionChanged while the user drags.
            myVlcControl.PositionChanged += VlcControlOnPositionChanged;
            myVlcControl.TimeChanged += VlcControlOnTimeChanged;
            Closing += MainWindowOnClosing;
        }

        private void checkRegistration()
        {
            // Any exception in this check is swallowed, including a stored date that
            // Convert.ToDateTime cannot parse. The window then stays shown and enabled as
            // InitializeComponent left it.
            try
            {
                // First run: create the folder and an activation record whose ActivationCode, Date
                // and IsUsed are empty and whose idate holds today's date. The trial period counts
                // from that date.
                if(!File.Exists(authpath))
                {
                    if(!Directory.Exists(@"C:\ValneVia\Playlist"))
                    {
                        Directory.CreateDirectory(@"C:\ValneVia\Playlist");
                    }
                    // The empty file is created and closed only so that it exists; doc.Save then
                    // overwrites it with the XML declaration and an empty Record root.
                    FileStream for1 = new FileStream(authpath, FileMode.Create, FileAccess.ReadWrite);
                    for1.Close();
                    XmlDocument doc = new XmlDocument();
                    XmlDeclaration xmldecl;
                    xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                    XmlElement root = doc.CreateElement("Record");
                    doc.InsertBefore(xmldecl, doc.DocumentElement);
                    doc.AppendChild(root);
                    doc.Save(authpath);
                    // The saved document is loaded again and a single Code element is appended
                    // under Record. DataSet.ReadXml later infers Tables[0] from Code, with one row
                    // whose columns are named after its four child elements.
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(authpath);
                    XmlElement subroot = xmldoc.CreateElement("Code");
                    XmlElement info = xmldoc.CreateElement("ActivationCode");
                    info.InnerText = "";
                    XmlElement info1 = xmldoc.CreateElement("Date");
                    info1.InnerText = "";
                    XmlElement istrial = xmldoc.CreateElement("IsUsed");
                    istrial.InnerText = "";
                    XmlElement trialdate = xmldoc.CreateElement("idate");
                    // The date is written as day, abbreviated month name and year. It is read back
                    // with Convert.ToDateTime, which parses using the current culture.
                    trialdate.InnerText = System.DateTime.Now.ToString("dd-MMM-yyyy");
                    
                    subroot.AppendChild(info);
                    subroot.AppendChild(info1);
                    subroot.AppendChild(istrial);
                    subroot.AppendChild(trialdate);

                    xmldoc.DocumentElement.AppendChild(subroot);
                    xmldoc.Save(authpath);
                }
                // ReadXml infers tables from the file contents, so Tables.Count is 0 when the
                // record has no Code element. That case falls to the final else and opens
                // registration.
                DataSet ds = new DataSet();
                ds.ReadXml(authpath);
                double usedays;
                double remaindays;
                if (ds.Tables.Count > 0)
                {
                    // An empty idate is filled with today's date in the file, so the trial starts
                    // on the first run that finds it empty.
                    if (ds.Tables[0].Rows[0]["idate"].ToString() == "")
                    {
                        XmlDocument xmldoc = new XmlDocument();

                        xmldoc.Load(authpath);

                        // The path is relative to the document node, so it selects the Code
                        // elements under the Record root; each one gets today's date in its idate
                        // child.
                        System.Xml.XmlNodeList nodes = xmldoc.SelectNodes("Record/Code");

                        foreach (XmlElement element in nodes)
                        {
                            element.SelectSingleNode("idate").InnerText = System.DateTime.Now.ToString("dd-MMM-yyyy");

                        }

                        xmldoc.Save(authpath);
                    }
                    // Rows are cleared before the second read because ReadXml into a DataSet that
                    // already holds the table adds rows to it. Clearing keeps Rows[0] as the
                    // record just written.
                    ds.Tables[0].Rows.Clear();
                    ds.ReadXml(authpath);
                    // Activated path: a non-empty ActivationCode with IsUsed equal to "1" is
                    // checked against Date plus one year. An empty Date, or a year that has
                    // passed, leads to registration.
                    if (ds.Tables[0].Rows[0]["ActivationCode"].ToString()!="" && ds.Tables[0].Rows[0]["IsUsed"].ToString() == "1")
                    {
                        if (ds.Tables[0].Rows[0]["Date"].ToString() != "")
                        {
                            // Worked example: Date is 355 days ago, so Date plus one year is still
                            // ahead. used is 355 days, and remaindays is 365 - 355 = 10, which
                            // passes the <= 10 test and shows the countdown. At 354 days used, the
                            // text is left as it was.
                            if (Convert.ToDateTime(ds.Tables[0].Rows[0]["Date"].ToString()).AddYears(1) >= DateTime.Now)
                            {
                                string trialdate = ds.Tables[0].Rows[0]["Date"].ToString();
                                // While activated, the regis element is shown and the register
                                // button is disabled. The lock-out branches below hide regis and
                                // re-enable the button.
                                regis.Visibility = Visibility.Visible;
                                register.IsEnabled = false;
                               // The round trip through a date-only string leaves midnight as the
                               // time, so the subtraction from Now.Date counts whole days and the
                               // int cast loses nothing.
                               trialdate = Convert.ToDateTime(trialdate).ToString("MM/dd/yyyy");
                               TimeSpan used = System.DateTime.Now.Date - Convert.ToDateTime(trialdate);
                                usedays = (int)used.TotalDays;
                                remaindays = 365 - usedays;
                                if (remaindays <= 10)
                                {
                                    timing.Text = "Total Days Remaining: " + remaindays.ToString();
                                }
                            }
                            else
                            {
                                regis.Visibility = Visibility.Hidden;
                                register.IsEnabled = true;
                                // Expired activation: the registration window opens, and this
                                // window is hidden, dimmed to 0.3 opacity and disabled. hide_Click
                                // can show the window again, but nothing in this class sets
                                // IsEnabled back to true.
                                var regist = new Registration();
                                regist.Show();
                                Hide();
                                this.Opacity = 0.3;
                                this.IsEnabled = false;
                            }

                        }
                        else
                        {
                            regis.Visibility = Visibility.Hidden;
                            register.IsEnabled = true;
                            var regist = new Registration();
                            regist.Show();
                            Hide();
                            this.Opacity = 0.3;
                            this.IsEnabled = false;
                        }

                    }
                    else if (Convert.ToDateTime(ds.Tables[0].Rows[0]["idate"].ToString()).AddDays(15) >= DateTime.Now)
                    {
                        string trialdate = ds.Tables[0].Rows[0]["idate"].ToString();
                        regis.Visibility = Visibility.Visible;
                        trialdate = Convert.ToDateTime(trialdate).ToString("MM/dd/yyyy");
                        TimeSpan used = System.DateTime.Now.Date - Convert.ToDateTime(trialdate);
                        usedays = (int)used.TotalDays;

                        remaindays = 15 - usedays;
                        if (remaindays > 0)
                        {

                            timing.Text = "Trial Days Remaining: " + remaindays.ToString();
                        }
                    }
                    else
                    {
                        // Trial over and no valid activation: the same lock-out as an expired
                        // activation.
                        regis.Visibility = Visibility.Hidden;
                        register.IsEnabled = true;
                        var regist = new Registration();
                        regist.Show();
                        Hide();
                        this.Opacity = 0.3;
                        this.IsEnabled = false;
                    }
                }
                else
                {
                    // No Code table could be read from the file: lock out and open registration.
                    regis.Visibility = Visibility.Hidden;
                    register.IsEnabled = true;
                    var regist = new Registration();
                    regist.Show();
                    Hide();
                    this.Opacity = 0.3;
                    this.IsEnabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        public void FullScreen()
        {
            // Sets up the windowed layout: the VLC control is taken out of layout, layout becomes
            // the window content, the system title bar is removed and vlc loses its margin. The
            // double-click handlers later put the control back into layout or make it the whole
            // content.
            layout.Children.Remove(myVlcControl);
            this.Content = layout;
            WindowStyle = System.Windows.WindowStyle.None; //removing the default wiindow options like minimize and maximize
            WindowState = WindowState.Normal;
            vlc.Margin = new Thickness(0);
        }
        private void MainWindowOnClosing(object sender, CancelEventArgs e)//destroy handles/pointers to free ressources/memory of objects created
        {
            VlcContext.CloseAll();
        }



        #region EVENTS FOR UI CONTROLS


        private void Playandpause_click(object sender, ExecutedRoutedEventArgs e)
        {
            if (Playit.Visibility == Visibility.Hidden)//playit is the image with play symbol
            {
                // Playing state: pause the player and both GIF animations, show the play image,
                // and set pause to 1 so the next play request resumes instead of reloading. The
                // nine checkable items are set to the paused state.
                ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                fileIsPlaying = false;
                myVlcControl.Pause();

                controller.Pause();
                controller1.Pause();

                Playit.Visibility = Visibility.Visible;
                Pauseit.Visibility = Visibility.Hidden;
                pause = 1;
                Play.IsChecked = false;
                Play1.IsChecked = false;
                Play2.IsChecked = false;

                Pause.IsChecked = true;
                Pause2.IsChecked = true;
                Pause1.IsChecked = true;
                Stop.IsChecked = false;

                Stop2.IsChecked = false;
            }
            else//playit is visible
            {
                // Play request: a pending pause resumes the loaded media. Otherwise the selected
                // listBox1 item, or the first item when nothing is selected, is looked up in dt by
                // name and loaded from its Path.
                try
                {
                    // pause is 1 only after a pause handler ran and no listBox1 selection change
                    // has happened since, so Play() continues the same media from where it
                    // stopped.
                    if (pause == 1)
                    {
                        fileIsPlaying = true;
                        myVlcControl.Play();
                        pause = 0;
                        Playit.Visibility = Visibility.Hidden;
                        Pauseit.Visibility = Visibility.Visible;

                        // A RepeatBehavior count of 9e9 iterations keeps the animated images
                        // looping for any realistic playing time. The controllers are started
                        // after the repeat behaviour is set.
                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                        controller.Play();
                        controller1.Play();

                        Playit.Visibility = Visibility.Hidden;
                        Pauseit.Visibility = Visibility.Visible;

                        Play.IsChecked = true;
                        Play1.IsChecked = true;
                        Play2.IsChecked = true;

                        Pause.IsChecked = false;
                        Pause2.IsChecked = false;
                        Pause1.IsChecked = false;
                        Stop.IsChecked = false;

                        Stop2.IsChecked = false;

                        return;
                    }
                    // Finds the dt row whose Music equals the selected text. The first match loads
                    // its Path and returns, so duplicate file names resolve to the earliest such
                    // row in dt.
                    if (listBox1.SelectedItems.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                            {
                                ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                                controller.Play();
                                controller1.Play();
                                myVlcControl.Media =
                                 new PathMedia(dt.Rows[i]["Path"].ToString());

                                // ParsedChanged is subscribed on each new media object, so the
                                // duration text is refreshed once that file has been parsed.
                                myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                myVlcControl.Play();

                                Playit.Visibility = Visibility.Hidden;
                                Pauseit.Visibility = Visibility.Visible;

                                Play.IsChecked = true;
                                Play1.IsChecked = true;
                                Play2.IsChecked = true;
                                Pause.IsChecked = false;
                                Pause2.IsChecked = false;
                                Pause1.IsChecked = false;
                                Stop.IsChecked = false;
                                Stop2.IsChecked = false;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // With no selection, the first list item is selected and the loop plays
                        // the first dt row that carries its name.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            listBox1.SelectedIndex = 0;
                            if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                            {
                                ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                                controller.Play();
                                controller1.Play();
                                myVlcControl.Media =
                                 new PathMedia(dt.Rows[i]["Path"].ToString());

                                myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                myVlcControl.Play();

                                Playit.Visibility = Visibility.Hidden;
                                Pauseit.Visibility = Visibility.Visible;

                                Play.IsChecked = true;
                                Play1.IsChecked = true;
                                Play2.IsChecked = true;
                                Pause.IsChecked = false;
                                Pause2.IsChecked = false;
                                Pause1.IsChecked = false;
                                Stop.IsChecked = false;
                                Stop2.IsChecked = false;
                                return;
                            }
                        }
                    }


                }
                catch
                {
                    // If anything above throws, playback falls back to the first item in listBox1.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        listBox1.SelectedIndex = 0;
                        if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                        {
                            ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                            ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                            ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                            ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                            controller.Play();
                            controller1.Play();
                            myVlcControl.Media =
                             new PathMedia(dt.Rows[i]["Path"].ToString());

                            myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                            myVlcControl.Play();

                            Playit.Visibility = Visibility.Hidden;
                            Pauseit.Visibility = Visibility.Visible;

                            Play.IsChecked = true;
                            Play1.IsChecked = true;
                            Play2.IsChecked = true;
                            Pause.IsChecked = false;
                            Pause2.IsChecked = false;
                            Pause1.IsChecked = false;
                            Stop.IsChecked = false;
                            Stop2.IsChecked = false;
                            return;
                        }
                    }
                }
                // Reached when no dt row matched the item; the indicators are still switched to
                // the playing state.
                Playit.Visibility = Visibility.Hidden;
                Pauseit.Visibility = Visibility.Visible;

                Play.IsChecked = true;
                Play1.IsChecked = true;
                Play2.IsChecked = true;
                Pause.IsChecked = false;
                Pause2.IsChecked = false;
                Pause1.IsChecked = false;
                Stop.IsChecked = false;
                Stop2.IsChecked = false;

            }
        }


        private void MainContainer_Loaded(object sender, RoutedEventArgs e)//this will load when the whole content of xaml file is called
        {
            try
            {
                // GetCommandLineArgs includes the program path as its first entry. Arguments with
                // an .exe extension in the three spellings tested are skipped. Every other
                // argument is added to dt and listBox1 and loaded in turn, so the last one is left
                // playing.
                String[] arguments = Environment.GetCommandLineArgs();
                for (int i = 0; i < arguments.Length; i++)
                {
                    string filelocation = arguments[i];
                    // An argument with no extension gives an empty string here and is treated as
                    // media.
                    string check = System.IO.Path.GetExtension(filelocation);
                    if (check.ToString() != ".exe" && check.ToString() != ".EXE" && check.ToString() != ".Exe")
                    {
                        // The list shows the text after the last backslash: a path ending in
                        // Music\song.mp3 is listed as song.mp3, and the full argument is stored in
                        // Path.
                        string[] path = filelocation.Split('\\');
                        int arrLen = path.Length;
                        dt.Rows.Add(path[arrLen - 1], filelocation.ToString());

                        listBox1.Items.Add(path[arrLen - 1]);
                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));

                        // The row just added is the last one, so its Path is the argument being
                        // handled.
                        myVlcControl.Media =
                 new PathMedia(dt.Rows[dt.Rows.Count - 1]["Path"].ToString());
                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                        WindowState = WindowState.Normal;

                        fileInfo(filelocation);
                        myVlcControl.Play();
                        Playit.Visibility = Visibility.Hidden;
                        Pauseit.Visibility = Visibility.Visible;
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure, such as a malformed argument, is reported with its exception
                // message.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Follows the same steps as the play branch of Playandpause_click: resume when pause is 1,
        /// otherwise load the selected or first listBox1 item from dt, and fall back to the first
        /// item on any exception.
        /// </summary>
        private void ButtonPlayClick(object sender, RoutedEventArgs e)
        {
            try
            {
            if (pause == 1)
            {
                fileIsPlaying = true;
                myVlcControl.Play();
                pause = 0;
                Playit.Visibility = Visibility.Hidden;
                Pauseit.Visibility = Visibility.Visible;

                ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                controller.Play();
                controller1.Play();
                Playit.Visibility = Visibility.Hidden;
                Pauseit.Visibility = Visibility.Visible;

                Play.IsChecked = true;
                Play1.IsChecked = true;
                Play2.IsChecked = true;
                Pause.IsChecked = false;
                Pause2.IsChecked = false;
                Pause1.IsChecked = false;
                Stop.IsChecked = false;
                Stop2.IsChecked = false;
                return;
            }
            // When a selection exists, the first dt row with the same file name is loaded and the
            // method returns.
            if (listBox1.SelectedItems.Count>0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if(listBox1.SelectedItem.ToString()== dt.Rows[i]["Music"].ToString())
                    {
                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                        controller.Play();
                        controller1.Play();
                        myVlcControl.Media =
                         new PathMedia(dt.Rows[i]["Path"].ToString());

                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                        myVlcControl.Play();
                        Playit.Visibility = Visibility.Hidden;
                        Pauseit.Visibility = Visibility.Visible;

                        Play.IsChecked = true;
                        Play1.IsChecked = true;
                        Play2.IsChecked = true;
                        Pause.IsChecked = false;
                        Pause2.IsChecked = false;
                        Pause1.IsChecked = false;
                        Stop.IsChecked = false;
                        Stop2.IsChecked = false;
                        return;
                    }
                }
            }
            else
            {
                // With no selection, item 0 is selected on each pass and the first dt row whose
                // name matches it is played.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    listBox1.SelectedIndex = 0;
                    if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                    {
                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                         ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                        controller.Play();
                        controller1.Play();
                        myVlcControl.Media =
                         new PathMedia(dt.Rows[i]["Path"].ToString());

                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                        myVlcControl.Play();
                        Playit.Visibility = Visibility.Hidden;
                        Pauseit.Visibility = Visibility.Visible;

                        Play.IsChecked = true;
                        Play1.IsChecked = true;
                        Play2.IsChecked = true;
                        Pause.IsChecked = false;
                        Pause2.IsChecked = false;
                        Pause1.IsChecked = false;
                        Stop.IsChecked = false;
                        Stop2.IsChecked = false;
                        return;
                    }
                }
            }
            

            }
            catch
            {
                // The fallback on any exception reselects the first list item and plays its row.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    listBox1.SelectedIndex = 0;
                    if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                    {
                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                        controller.Play();
                        controller1.Play();
                        myVlcControl.Media =
                         new PathMedia(dt.Rows[i]["Path"].ToString());

                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                        myVlcControl.Play();
                        Playit.Visibility = Visibility.Hidden;
                        Pauseit.Visibility = Visibility.Visible;

                        Play.IsChecked = true;
                        Play1.IsChecked = true;
                        Play2.IsChecked = true;
                        Pause.IsChecked = false;
                        Pause2.IsChecked = false;
                        Pause1.IsChecked = false;
                        Stop.IsChecked = false;
                        Stop2.IsChecked = false;
                        return;
                    }
                }
            }
            // Reached when no row matched; the playing indicators are set anyway.
            Playit.Visibility = Visibility.Hidden;
            Pauseit.Visibility = Visibility.Visible;
            Play.IsChecked = true;
            Play1.IsChecked = true;
            Play2.IsChecked = true;
            Pause.IsChecked = false;
            Pause2.IsChecked = false;
            Pause1.IsChecked = false;
            Stop.IsChecked = false;
            Stop2.IsChecked = false;
        }

        /// <summary>
        /// Pauses the player and both animations and sets pause to 1; the play handlers test that
        /// flag to resume the same media.
        /// </summary>
        private void ButtonPauseClick(object sender, RoutedEventArgs e)
        {
            ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
            ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
            fileIsPlaying = false;
            myVlcControl.Pause();
            controller.Pause();
            controller1.Pause();
            Playit.Visibility = Visibility.Visible;
            Pauseit.Visibility = Visibility.Hidden;
            pause = 1;
            Play.IsChecked = false;
            Play1.IsChecked = false;
            Play2.IsChecked = false;

            Pause.IsChecked = true;
            Pause2.IsChecked = true;
            Pause1.IsChecked = true;
            Stop.IsChecked = false;

            Stop2.IsChecked = false;

        }

        /// <summary>
        /// Stops playback, moves the slider and the current-time text back to zero, jumps the first
        /// animation to its last frame and pauses both animations. The stop items are ticked and
        /// the play and pause items cleared.
        /// </summary>
        private void ButtonStopClick(object sender, RoutedEventArgs e)
        {
            ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
            ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
            fileIsPlaying = false;
            myVlcControl.Stop();
            sliderPosition.Value = 0;
            currentTimeTextBlock.Text = ("00:00");
            controller.GotoFrame(controller.FrameCount - 1);
            controller1.GotoFrame(controller.FrameCount - 1);
            controller.Pause();
            controller1.Pause();

            Playit.Visibility = Visibility.Visible;
            Pauseit.Visibility = Visibility.Hidden;
            Play.IsChecked = false;
            Play1.IsChecked = false;
            Play2.IsChecked = false;
            Pause.IsChecked = false;
            Pause2.IsChecked = false;
            Pause1.IsChecked = false;

            Stop.IsChecked = true;
            Stop2.IsChecked = true;
        }

        private void ButtonOpenClick(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Convert.ToInt32 rounds the slider's double to the nearest integer, with halves going to
        /// the even neighbour, so 50.5 gives volume 50 and 51.5 gives 52.
        /// </summary>
        private void SliderVolumeValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            myVlcControl.AudioProperties.Volume = Convert.ToInt32(sliderVolume.Value);
        }

        /// <summary>
        /// Only turns mute on; VolMute_click and mute_sound turn it off.
        /// </summary>
        private void CheckboxMuteCheckedChanged(object sender, RoutedEventArgs e)
        {
            myVlcControl.AudioProperties.IsMute = true;
        }


        private void MediaOnParsedChanged(MediaBase sender, VlcEventArgs<int> e)
        {
            // Runs when the newly assigned media finishes parsing. The duration is written as
            // hours:minutes:seconds; a 200-second file shows Duration: 00:03:20.
            textBlock.Text = string.Format("Duration: {0:00}:{1:00}:{2:00}", myVlcControl.Media.Duration.Hours, myVlcControl.Media.Duration.Minutes, myVlcControl.Media.Duration.Seconds);
            
        }

        private void VlcControlOnPositionChanged(VlcControl sender, VlcEventArgs<float> e)
        {
            // While the user drags, playback must not move the slider under the pointer, so the
            // update is skipped.
            if (myPositionChanging)
                return;
            // e.Data is the playback position as a fraction of the media length, 0 at the start
            // and 1 at the end, and is copied straight to the slider.
            sliderPosition.Value = e.Data;
        }

        private void VlcControlOnTimeChanged(VlcControl sender, VlcEventArgs<TimeSpan> e)
        {
            // With nothing loaded there is no duration to show, so the text is left unchanged.
            if (myVlcControl.Media == null)
                return;
            var duration = myVlcControl.Media.Duration;
            textBlock.Text = string.Format("{0:00}:{1:00}:{2:00} / {3:00}:{4:00}:{5:00}",
                e.Data.Hours, e.Data.Minutes, e.Data.Seconds,
                duration.Hours, duration.Minutes, duration.Seconds);
        }

        #endregion

        #region Aspect-ratio


        /// <summary>
        /// Sets VLC to 1:1 and sizes vlc as a square using the video's height on both sides. Each
        /// aspect handler ticks only its own menu item, so exactly one stays ticked.
        /// </summary>
        public void aspectratioonebyone_changed(object sender, EventArgs e)
        {
            Size vlcsize = myVlcControl.VideoProperties.Size;
            double height = vlcsize.Height;
            double width = vlcsize.Width;
            myVlcControl.VideoProperties.AspectRatio = "1:1";
            vlc.Width = height;
            vlc.Height = height;
            defaultratio.IsChecked = false;
            onebyone.IsChecked = true;
            fourbythree.IsChecked = false;
            fivebyfive.IsChecked = false;
            sixteenbynine.IsChecked = false;
            twobytwentyone.IsChecked = false;
            sixteenbyten.IsChecked = false;
            twobythirtyfive.IsChecked = false;
            twobythirtynine.IsChecked = false;
        }
        /// <summary>
        /// 4:3 keeps the height and sets the width to the height times 1.33: a 480-pixel-high video
        /// gives a vlc width of 638.4.
        /// </summary>
        public void aspectratiofourbythree_changed(object sender, EventArgs e)
        {
            Size vlcsize = myVlcControl.VideoProperties.Size;
            double height = vlcsize.Height;
            double width = vlcsize.Width;
            myVlcControl.VideoProperties.AspectRatio = "4:3";
            width = height * 1.33;
            vlc.Height = height;
            vlc.Width = width;
            defaultratio.IsChecked = false;
            onebyone.IsChecked = false;
            fourbythree.IsChecked = true;
            fivebyfive.IsChecked = false;
            sixteenbynine.IsChecked = false;
            twobytwentyone.IsChecked = false;
            sixteenbyten.IsChecked = false;
            twobythirtyfive.IsChecked = false;
            twobythirtynine.IsChecked = false;
        }
        /// <summary>
        /// 5:4 keeps the height and divides the video's width by 1.25, so a 1280-wide video gives
        /// 1024. Exceptions here are swallowed.
        /// </summary>
        public void aspectratiofivebyfour_changed(object sender, EventArgs e)
        {
            try
            {
                Size vlcsize = myVlcControl.VideoProperties.Size;
                double height = vlcsize.Height;
                double width = vlcsize.Width;
                myVlcControl.VideoProperties.AspectRatio = "5:4";
                width /= 1.25;
                vlc.Height = height;
                vlc.Width = width;
                defaultratio.IsChecked = false;
                onebyone.IsChecked = false;
                fourbythree.IsChecked = false;
                fivebyfive.IsChecked = true;
                sixteenbynine.IsChecked = false;
                twobytwentyone.IsChecked = false;
                sixteenbyten.IsChecked = false;
                twobythirtyfive.IsChecked = false;
                twobythirtynine.IsChecked = false;
            }
            catch(Exception ex) { }
        }
        /// <summary>
        /// 16:9 divides the video width by 1.78: 1280 becomes about 719.1.
        /// </summary>
        public void aspectratiosixteenbynine_changed(object sender, EventArgs e)
        {
            try
            {
                Size vlcsize = myVlcControl.VideoProperties.Size;
                double height = vlcsize.Height;
                double width = vlcsize.Width;
                myVlcControl.VideoProperties.AspectRatio = "16:9";
                width /= 1.78;
                vlc.Height = height;
                vlc.Width = width;
                defaultratio.IsChecked = false;
                onebyone.IsChecked = false;
                fourbythree.IsChecked = false;
                fivebyfive.IsChecked = false;
                sixteenbynine.IsChecked = true;
                twobytwentyone.IsChecked = false;
                sixteenbyten.IsChecked = false;
                twobythirtyfive.IsChecked = false;
                twobythirtynine.IsChecked = false;
            }
            catch(Exception ex) { }
        }
        /// <summary>
        /// 16:10 divides the video width by 1.6: 1280 becomes 800.
        /// </summary>
        public void aspectratiosixteenbyten_changed(object sender, EventArgs e)
        {
            try
            {
                Size vlcsize = myVlcControl.VideoProperties.Size;
                double height = vlcsize.Height;
                double width = vlcsize.Width;
                myVlcControl.VideoProperties.AspectRatio = "16:10";
                width /= 1.6;
                vlc.Height = height;
                vlc.Width = width;
                defaultratio.IsChecked = false;
                onebyone.IsChecked = false;
                fourbythree.IsChecked = false;
                fivebyfive.IsChecked = false;
                sixteenbynine.IsChecked = false;
                twobytwentyone.IsChecked = false;
                sixteenbyten.IsChecked = true;
                twobythirtyfive.IsChecked = false;
                twobythirtynine.IsChecked = false;
            }
            catch(Exception ex) { }
        }
        /// <summary>
        /// 2.21:1 divides the video width by 2.21: 1280 becomes about 579.2.
        /// </summary>
        public void aspectratiotwopointtwentyonebyone_changed(object sender, EventArgs e)
        {
            try
            {
                Size vlcsize = myVlcControl.VideoProperties.Size;
                double height = vlcsize.Height;
                double width = vlcsize.Width;
                myVlcControl.VideoProperties.AspectRatio = "2.21:1";
                width /= 2.21;
                vlc.Height = height;
                vlc.Width = width;
                defaultratio.IsChecked = false;
                onebyone.IsChecked = false;
                fourbythree.IsChecked = false;
                fivebyfive.IsChecked = false;
                sixteenbynine.IsChecked = false;
                twobytwentyone.IsChecked = true;
                sixteenbyten.IsChecked = false;
                twobythirtyfive.IsChecked = false;
                twobythirtynine.IsChecked = false;
            }
            catch(Exception ex) { }
        }
        /// <summary>
        /// 2.35:1 divides the video width by 2.35: 1280 becomes about 544.7.
        /// </summary>
        public void aspectratiotwopointthiryfivebyone_changed(object sender, EventArgs e)
        {
            try
            {
                Size vlcsize = myVlcControl.VideoProperties.Size;
                double height = vlcsize.Height;
                double width = vlcsize.Width;
                myVlcControl.VideoProperties.AspectRatio = "2.35:1";
                width /= 2.35;
                vlc.Height = height;
                vlc.Width = width;
                defaultratio.IsChecked = false;
                onebyone.IsChecked = false;
                fourbythree.IsChecked = false;
                fivebyfive.IsChecked = false;
                sixteenbynine.IsChecked = false;
                twobytwentyone.IsChecked = false;
                sixteenbyten.IsChecked = false;
                twobythirtyfive.IsChecked = true;
                twobythirtynine.IsChecked = false;
            }
            catch(Exception ex) { }
        }
        /// <summary>
        /// 2.39:1 divides the video width by 2.39: 1280 becomes about 535.6.
        /// </summary>
        public void aspectratiotwopointthiryninebyone_changed(object sender, EventArgs e)
        {
            try
            {
                Size vlcsize = myVlcControl.VideoProperties.Size;
                double height = vlcsize.Height;
                double width = vlcsize.Width;
                myVlcControl.VideoProperties.AspectRatio = "2.39:1";
                width /= 2.39;
                vlc.Height = height;
                vlc.Width = width;
                defaultratio.IsChecked = false;
                onebyone.IsChecked = false;
                fourbythree.IsChecked = false;
                fivebyfive.IsChecked = false;
                sixteenbynine.IsChecked = false;
                twobytwentyone.IsChecked = false;
                sixteenbyten.IsChecked = false;
                twobythirtyfive.IsChecked = false;
                twobythirtynine.IsChecked = true;
            }
            catch { }
        }

        /// <summary>
        /// Passes the string "default" as the aspect ratio and sizes vlc to the video width and
        /// height reported by the control, unchanged.
        /// </summary>
        public void aspectratio_changed(object sender, EventArgs e)
        {
            try
            {
                Size vlcsize = myVlcControl.VideoProperties.Size;
                double height = vlcsize.Height;
                double width = vlcsize.Width;

                myVlcControl.VideoProperties.AspectRatio = "default";
                vlc.Height = height;
                vlc.Width = width;
                defaultratio.IsChecked = true;
                onebyone.IsChecked = false;
                fourbythree.IsChecked = false;
                fivebyfive.IsChecked = false;
                sixteenbynine.IsChecked = false;
                twobytwentyone.IsChecked = false;
                sixteenbyten.IsChecked = false;
                twobythirtyfive.IsChecked = false;
                twobythirtynine.IsChecked = false;


            }
            catch (Exception ex) { }
        }
        #endregion

        #region Slider

        private void SliderMouseLeftButtonDown(object sender, MouseButtonEventArgs e)//we stopped vlccontrolposition changed on mousedown and after mouse is up we start it again
        {
            // Setting the flag and detaching the handler together stop playback from moving the
            // slider while it is held; SliderMouseLeftButtonUp undoes both.
            myPositionChanging = true;
            myVlcControl.PositionChanged -= VlcControlOnPositionChanged;

        }
        private void cn_grid_mousemove(object sender, MouseEventArgs e)//while in fullscreen, shows the control panel when the mouse is over it and hides it elsewhere
        {
          // Only in full-screen: the control grid shows when the pointer is inside a bottom strip
          // as tall as the grid itself. With vlc 1080 high and the grid 80 high, that means Y of
          // 1000 or more.
          if(fullScreen == true)
            {
                if (e.GetPosition(vlc).Y >= vlc.ActualHeight - Cn_grid.ActualHeight)
                {
                    Cn_grid.Visibility = Visibility.Visible;

                }
                else
                {
                    // Outside the strip, the grid, the volume overlay slider and its text are all
                    // hidden.
                    Cn_grid.Visibility = Visibility.Hidden;
                    vvolume.Visibility = Visibility.Hidden;
                    progcount.Visibility = Visibility.Hidden;
                }

            }
        }

        private void cn_grid_mouseenter(object sender, MouseEventArgs e)
        {
            // Entering the grid in full-screen shows it at once, before any mouse move.
            if(fullScreen == true)
            {
                Cn_grid.Visibility = Visibility.Visible;
            }
        }
        private void SliderMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            myVlcControl.Position = (float)sliderPosition.Value;//after mouse is up we parse slider values in vlccontrol
            // This += balances the -= in SliderMouseLeftButtonDown. An up without a matching down
            // would leave the handler subscribed twice, and it would run twice per event.
            myVlcControl.PositionChanged += VlcControlOnPositionChanged;
            myPositionChanging = false;
        }
        //converting the value of slider and parsing it into vlccontrol
        private void SliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // While the user drags, each slider change seeks the player. When playback moves the
            // slider, this step is skipped so the player is not sent back to its own position.
            if (myPositionChanging)
            {
                myVlcControl.Position = (float)e.NewValue;
            }
            // With no media loaded the duration is zero, so both times read 00:00:00 and the end
            // test below is met.
            var duration = myVlcControl.Media == null ? TimeSpan.Zero : myVlcControl.Media.Duration;
            
            // Current time is the duration times the position fraction: a 180000 ms (3-minute)
            // file at position 0.5 gives 90000 ms, written as 00:01:30 / 00:03:00.
            var cur = TimeSpan.FromMilliseconds(duration.TotalMilliseconds * myVlcControl.Position);
            
            textBlock.Text = string.Format("{0:00}:{1:00}:{2:00} / {3:00}:{4:00}:{5:00}",
             cur.Hours, cur.Minutes, cur.Seconds, duration.Hours, duration.Minutes, duration.Seconds);
            // Splitting on '/' gives the elapsed part with a trailing space and the total with a
            // leading space; both are trimmed before the end test.
            string[] time = textBlock.Text.Split('/');
            currentTimeTextBlock.Text = time[0].ToString();
            endTimeTextBlock.Text = time[1].ToString();
            // End of media means position 1, or elapsed text equal to total text, which matches
            // within the same second. The list then moves on according to playtype and rep.
            if (myVlcControl.Position == 1 || currentTimeTextBlock.Text.Trim() == endTimeTextBlock.Text.Trim())
            {

                // Library list: with rep 0, select the next item and load it, or stop after the
                // last item; with rep 1, reload the current item.
                if (playtype == 0)
                {
                    if (rep == 0)
                    {
                        // Example: with 5 items and item 3 selected, 3 < 4, so item 4 is selected
                        // and loaded. With item 4 selected the test fails and playback stops.
                        if (listBox1.SelectedIndex < listBox1.Items.Count - 1)
                        {
                            // Setting SelectedIndex raises listBox1_SelectionChanged, which resets
                            // pause to 0 and shows the add-favourite button.
                            listBox1.SelectedIndex = listBox1.SelectedIndex + 1;

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                {
                                    myVlcControl.Media =
                                 new PathMedia(dt.Rows[i]["Path"].ToString());

                                    // The new media needs its own ParsedChanged subscription so
                                    // its duration text is written when it has been parsed.
                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();

                    }
                    else
                    {
                        // Repeat: assigning the same SelectedIndex leaves the selection unchanged,
                        // and the same row is loaded again from the start.
                        if (listBox1.SelectedIndex < listBox1.Items.Count)
                        {
                            listBox1.SelectedIndex = listBox1.SelectedIndex;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                {
                                    myVlcControl.Media =
                                 new PathMedia(dt.Rows[i]["Path"].ToString());

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                      ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Favourites list: the same steps over listBox2 and dt_fav.
                    if (rep == 0)
                    {
                        if (listBox2.SelectedIndex < listBox2.Items.Count - 1)
                        {
                            listBox2.SelectedIndex = listBox2.SelectedIndex + 1;

                            for (int i = 0; i < dt_fav.Rows.Count; i++)
                            {
                                if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                {
                                    // Dir values may hold forward slashes when addfav_click took
                                    // the path from the media's string form, so they are turned
                                    // into backslashes before building the PathMedia.
                                    string s = dt_fav.Rows[i]["Dir"].ToString();
                                    s = s.Replace("/", @"\");
                                    myVlcControl.Media =
                                 new PathMedia(s);

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                     ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        // Repeat in the favourites list reloads the current favourite from its
                        // Dir.
                        if (listBox2.SelectedIndex < listBox2.Items.Count )
                        {
                            listBox2.SelectedIndex = listBox2.SelectedIndex;
                            for (int i = 0; i < dt_fav.Rows.Count; i++)
                            {
                                if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                {
                                    string s = dt_fav.Rows[i]["Dir"].ToString();
                                    s = s.Replace("/", @"\");
                                    myVlcControl.Media =
                                 new PathMedia(s);

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                     ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region  UI Events

        /// <summary>
        /// Plays a fixed web address through a LocationMedia. When that media reaches the Ended
        /// state, its first sub-item, if any, is played. The control is set to Loop playback mode
        /// first.
        /// </summary>
        private void ButtonPlayYoutubeSample(object sender, RoutedEventArgs e)
        {
            LocationMedia media = new LocationMedia("http://www.youtube.com/watch?v=WAjt5wPJVqM");
            media.StateChanged += (s, args) =>
            {
                if (args.Data == Vlc.DotNet.Core.Interops.Signatures.LibVlc.Media.States.Ended)
                {
                    var subitems = media.SubItems;
                    if (subitems.Count > 0)
                    {
                        myVlcControl.Play(subitems[0]);
                    }
                }
            };
            myVlcControl.PlaybackMode = PlaybackModes.Loop;
            myVlcControl.Media = media;
            myVlcControl.Play();
        }

        /// <summary>
        /// Previous, for the button. With rep 0 the item above is selected and loaded; at index 0
        /// nothing changes. With rep 1 the current item is reloaded, but only when it is not the
        /// first item.
        /// </summary>
        private void ButtonPreviousClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (playtype == 0)
                {
                    if (rep == 0)
                    {
                        // SelectedIndex is -1 with no selection. That passes this test and then
                        // fails the > 0 test, so nothing plays.
                        if (listBox1.SelectedIndex < listBox1.Items.Count)
                        {
                            if (listBox1.SelectedIndex > 0)
                            {
                                // Moving up one item fires the selection-changed handler, which
                                // clears pause before the new media loads.
                                listBox1.SelectedIndex = listBox1.SelectedIndex - 1;
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                    {
                                        myVlcControl.Media =
                                     new PathMedia(dt.Rows[i]["Path"].ToString());

                                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                        myVlcControl.Play();
                                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                        controller.Play();
                                    }
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        if (listBox1.SelectedIndex < listBox1.Items.Count)
                        {
                            if (listBox1.SelectedIndex > 0)
                            {
                                listBox1.SelectedIndex = listBox1.SelectedIndex;
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                    {
                                        myVlcControl.Media =
                                     new PathMedia(dt.Rows[i]["Path"].ToString());

                                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                        myVlcControl.Play();
                                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                        controller.Play();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (rep == 0)
                    {
                        if (listBox2.SelectedIndex < listBox2.Items.Count)
                        {
                            if (listBox2.SelectedIndex > 0)
                            {
                                // The same step in the favourites list, with Dir slashes turned
                                // into backslashes before loading.
                                listBox2.SelectedIndex = listBox2.SelectedIndex - 1;
                                for (int i = 0; i < dt_fav.Rows.Count; i++)
                                {
                                    if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                    {
                                        string s = dt_fav.Rows[i]["Dir"].ToString();
                                        s = s.Replace("/", @"\");
                                        myVlcControl.Media =
                                     new PathMedia(s);

                                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                        myVlcControl.Play();
                                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                         ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                         ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                                        controller.Play();
                                        controller1.Play();
                                    }
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        if (listBox2.SelectedIndex < listBox2.Items.Count)
                        {
                            if (listBox2.SelectedIndex > 0)
                            {
                                listBox2.SelectedIndex = listBox2.SelectedIndex;
                                for (int i = 0; i < dt_fav.Rows.Count; i++)
                                {
                                    if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                    {
                                        string s = dt_fav.Rows[i]["Dir"].ToString();
                                        s = s.Replace("/", @"\");
                                        myVlcControl.Media =
                                     new PathMedia(s);

                                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                        myVlcControl.Play();
                                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                         ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                        controller.Play();
                                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                                        controller1.Play();
                                    }
                                }
                            }
                        }
                    }
                }


            }
            catch { }
        }

        /// <summary>
        /// Next, for the button, with the same shape as the end-of-media branch in
        /// SliderValueChanged: advance and load, stop after the last item, or reload the current
        /// item when rep is 1. Any exception is swallowed.
        /// </summary>
        private void ButtonNextClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (playtype == 0)
                {

                    if (rep == 0)
                    {
                        // Example: with 5 items and item 3 selected, item 4 is selected and
                        // loaded; from item 4 the player stops.
                        if (listBox1.SelectedIndex < listBox1.Items.Count - 1)
                        {
                            listBox1.SelectedIndex = listBox1.SelectedIndex + 1;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                {
                                    myVlcControl.Media =
                                 new PathMedia(dt.Rows[i]["Path"].ToString());

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        if (listBox1.SelectedIndex < listBox1.Items.Count)
                        {
                            listBox1.SelectedIndex = listBox1.SelectedIndex;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                {
                                    myVlcControl.Media =
                                 new PathMedia(dt.Rows[i]["Path"].ToString());

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (rep == 0)
                    {
                        // Favourites: advance within listBox2 or stop at its last entry.
                        if (listBox2.SelectedIndex < listBox2.Items.Count - 1)
                        {
                            listBox2.SelectedIndex = listBox2.SelectedIndex + 1;
                            for (int i = 0; i < dt_fav.Rows.Count; i++)
                            {
                                if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                {
                                    string s = dt_fav.Rows[i]["Dir"].ToString();
                                    s = s.Replace("/", @"\");
                                    myVlcControl.Media =
                                 new PathMedia(s);

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        if (listBox2.SelectedIndex < listBox2.Items.Count)
                        {
                            listBox2.SelectedIndex = listBox2.SelectedIndex;
                            for (int i = 0; i < dt_fav.Rows.Count; i++)
                            {
                                if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                {
                                    string s = dt_fav.Rows[i]["Dir"].ToString();
                                    s = s.Replace("/", @"\");
                                    myVlcControl.Media =
                                 new PathMedia(s);

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                    }
                }
            }
            catch { }




        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws unless the left mouse button is down, so the catch keeps such
                // calls quiet. Otherwise it lets the borderless window be dragged by any part that
                // passes the press on.
                DragMove();
            }
            catch (Exception ex) { }
        }

        private void Window_Drop_1(object sender, DragEventArgs e)
        {

            try
            {
                // Reads the dropped file paths. Only the first path is loaded and played, and it
                // is not added to dt or listBox1.
                string[] data = ((string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, true));
                string[] path = data[0].ToString().Split('\\');
                int arrLen = path.Length;
                if (data.Length > 0)
                {
                    var file = data[0].ToString();
                    textBlockOpen.Visibility = Visibility.Collapsed;//removing welcome text
                    myVlcControl.Media = new PathMedia(file);//parsing it to vlccontrol 
                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                    myVlcControl.Play();
                }
                e.Handled = true;
            }
            catch
            {
                // Any failure, including a drop that carries no file paths, shows this message.
                System.Windows.Forms.MessageBox.Show("This is not a valid type of media file or this media player doesnot play this file");
            }


        }
        /// <summary>
        /// Any mouse-up on the grid brings back the control panel, in either layout.
        /// </summary>
        private void Grid_mouseup(object sender, MouseButtonEventArgs e)
        {
            Cn_grid.Visibility = Visibility.Visible;
        }

        private void mainwin_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // In full-screen, wheel use shows the volume overlay and its text; in the windowed
            // layout the overlay is hidden.
            if (fullScreen)
            {
                progcount.Visibility = Visibility.Visible;
                vvolume.Visibility = Visibility.Visible;
            }
            else
            {
                vvolume.Visibility = Visibility.Hidden;

            }
            vvolume.Value = sliderVolume.Value;
            // The text is written from the value before this wheel step is applied.
            progcount.Text = "Volume Level    " + sliderVolume.Value + " %";
            // Each wheel event moves the volume by 1 in its direction, so 50 becomes 51 when
            // scrolling up and 49 when scrolling down. The player volume is set from the slider's
            // rounded value.
            if (e.Delta>0)
            {
                sliderVolume.Value = Convert.ToInt32(sliderVolume.Value) + 1;
                myVlcControl.AudioProperties.Volume = Convert.ToInt32(sliderVolume.Value);
            
            }
            else
            {
                sliderVolume.Value = Convert.ToInt32(sliderVolume.Value) - 1;
                myVlcControl.AudioProperties.Volume = Convert.ToInt32(sliderVolume.Value);
                vvolume.Value = sliderVolume.Value;
            }
            
            e.Handled = true;
        }

        private void myVlcControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)//for fullscreen
        {


            // The first press only arms the one-shot timer. A later press while it is still
            // enabled, with WPF reporting ClickCount 2, toggles the full-screen layout.
            if (!timeClick.Enabled)
            {
                timeClick.Enabled = true;
            }
            else
                if (timeClick.Enabled)
            {
                if (e.ClickCount == 2)
                {
                    // Entering full-screen: the VLC control leaves layout; the menu, control grid,
                    // both playlists and search are hidden; the minimal items are ticked; and the
                    // window is maximized without borders and with no margin on vlc.
                    if (!fullScreen)
                    {
                        layout.Children.Remove(myVlcControl);
                        menu.Visibility = Visibility.Hidden;
                        Cn_grid.Visibility = Visibility.Hidden;
                        listofplay.Visibility = Visibility.Hidden;
                        listofavplay.Visibility = Visibility.Hidden;
                        searchgrd.Visibility = Visibility.Hidden;
                        minimal.IsChecked = true;
                        minimal1.IsChecked = true;
                        minimal2.IsChecked = true;
                        Content = layout;
                        WindowStyle = System.Windows.WindowStyle.None;
                        WindowState = System.Windows.WindowState.Maximized;
                        vlc.Margin = new Thickness(0);
                    }
                    else
                    {
                        // Leaving full-screen puts the VLC control back into layout, restores the
                        // chrome and sets a 10/30 margin around vlc. An exception from re-adding
                        // the control is swallowed.
                        try
                        {
                            Content = layout;
                            layout.Children.Add(myVlcControl);
                            menu.Visibility = Visibility.Visible;
                            Cn_grid.Visibility = Visibility.Visible;
                            listofplay.Visibility = Visibility.Visible;
                            listofavplay.Visibility = Visibility.Visible;
                            searchgrd.Visibility = Visibility.Visible;
                            minimal.IsChecked = false;
                            minimal1.IsChecked = false;
                            minimal2.IsChecked = false;

                            WindowStyle = System.Windows.WindowStyle.None;
                            WindowState = System.Windows.WindowState.Normal;
                            vlc.Margin = new Thickness(10, 30, 10, 30);
                        }
                        catch (Exception ex) { }
                    }

                    // The flag is flipped only after a double click, so single clicks leave the
                    // layout alone.
                    fullScreen = !fullScreen;
                }
            }
        }

        private void myVlcControl_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void Goair(object sender, MouseButtonEventArgs e)
        {
            // Opens a fixed web page with the shell's default handler; Goair1 and about_click open
            // the same page.
            Process.Start("https://publisher.example/valnevia_read_more.aspx");
        }

        private void Goair1(object sender, MouseButtonEventArgs e)
        {
            Process.Start("https://publisher.example/valnevia_read_more.aspx");
        }

        /// <summary>
        /// The same double-click toggle as the button-down handler, except that entering
        /// full-screen makes the VLC control the whole window content on a black background.
        /// </summary>
        private void myVlcControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!timeClick.Enabled)
            {
                timeClick.Enabled = true;
            }
            else
                if (timeClick.Enabled)
            {
                if (e.ClickCount == 2)
                {
                    if (!fullScreen)
                    {
                        layout.Children.Remove(myVlcControl);
                        menu.Visibility = Visibility.Hidden;
                        Cn_grid.Visibility = Visibility.Hidden;
                        listofplay.Visibility = Visibility.Hidden;
                        listofavplay.Visibility = Visibility.Hidden;
                        searchgrd.Visibility = Visibility.Hidden;
                        minimal.IsChecked = true;
                        minimal1.IsChecked = true;
                        minimal2.IsChecked = true;
                        this.Background = new SolidColorBrush(Colors.Black);
                        Content = myVlcControl;
                        WindowStyle = System.Windows.WindowStyle.None;
                        WindowState = System.Windows.WindowState.Maximized;
                        vlc.Margin = new Thickness(0);

                    }
                    else
                    {
                        Content = layout;
                        layout.Children.Add(myVlcControl);
                        menu.Visibility = Visibility.Visible;
                        Cn_grid.Visibility = Visibility.Visible;
                        listofplay.Visibility = Visibility.Visible;
                        listofavplay.Visibility = Visibility.Visible;
                        searchgrd.Visibility = Visibility.Visible;
                        minimal.IsChecked = false;
                        minimal1.IsChecked = false;
                        minimal2.IsChecked = false;
                        WindowStyle = System.Windows.WindowStyle.None;
                        WindowState = System.Windows.WindowState.Normal;
                        vlc.Margin = new Thickness(10, 30, 10, 30);
                    }

                    fullScreen = !fullScreen;
                }
            }
        }

        /// <summary>
        /// Close raises the Closing event, so MainWindowOnClosing releases the VLC context before
        /// the window goes. Escape, Ctrl+E and Alt+F4 all come here.
        /// </summary>
        private void exit_Click(object sender, RoutedEventArgs e)
        {
            // To exit the application
            Close();
        }
        private void minimize_Click(object sender, RoutedEventArgs e)
        {
            // To minimize the application
            WindowState = System.Windows.WindowState.Minimized;
        }

        /// <summary>
        /// Toggles between maximized and normal using the shared fullScreen flag, so it also flips
        /// the state that the double-click and mouse-move handlers read. maxi is set to 1 when
        /// maximizing and 0 when restoring.
        /// </summary>
        private void maximize_Click(object sender, RoutedEventArgs e)
        {
            //To maximize the application
            if (!fullScreen)
            {
                maxi = 1;
                WindowState = System.Windows.WindowState.Maximized;
            }
            else
            {
                maxi = 0;
                WindowState = System.Windows.WindowState.Normal;
            }

            fullScreen = !fullScreen;
        }

        /// <summary>
        /// Rebuilds dt from disk. It reads the top-level files, then every subfolder recursively,
        /// of the shared Music, user Music, user Videos and shared Videos folders, then each folder
        /// listed in the playlist file. A file is kept when its extension appears in the list
        /// exactly as written, so the test is case-sensitive and .MP3 is skipped. dt is cleared
        /// here but listBox1 is not, so callers clear listBox1 first to keep the two in step.
        /// </summary>
        public void AddLib()//adding libraries
        {
            dt.Rows.Clear();
            string f1Name, f;
            string[] data1;
            int indexmy;
            // One try covers all four known folders. An exception, such as an access-denied
            // subfolder in a recursive search, ends the scan of the remaining known folders, but
            // the playlist folders further down are still read.
            try
            {
                #region MyMusic

                // GetFiles leaves the top-level files in mFileList; subfolders are searched
                // separately below with AllDirectories.
                GetFiles(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonMusic));
                foreach (var m in mFileList)
                {
                    String fileName = m;
                    f = System.IO.Path.GetExtension(fileName.ToString());
                    if (f == ".mp3" || f == ".amr" || f == ".3gp" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv"
                        || f == ".a2b" || f == ".a2i" || f == ".aac" || f == ".amv" || f == ".avr" || f == ".CDAudio" || f == ".flac" || f == ".3gp" || f == ".mpa"
        || f == ".mpeg" || f == ".mpeg2" || f == ".flv" || f == ".swf" || f == ".wav" || f == ".wave" || f == ".rec" || f == ".ins" || f == ".mkv" || f == ".mod" || f == ".mpl" || f == ".mpf"
                || f == ".divxx")
                    {
                        f1Name = fileName;
                        // The text after the last backslash becomes both the Music value and the
                        // list entry, so two files with the same name in different folders show as
                        // identical entries.
                        data1 = f1Name.Split('\\');
                        indexmy = data1.Length;
                        dt.Rows.Add(data1[indexmy - 1], fileName.ToString());

                        listBox1.Items.Add(data1[indexmy - 1]);
                    }
                }
                #endregion
                #region AllUsers
                string[] AlluserDir = Directory.GetDirectories(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonMusic));
                for (int j = 0; j < AlluserDir.Length; j++)
                {
                    // Subfolders whose path contains $RECYCLE.BIN are skipped.
                    if (!AlluserDir[j].ToString().Contains("$RECYCLE.BIN"))
                    {
                        string[] files = System.IO.Directory.GetFiles(AlluserDir[j].ToString(), "*", System.IO.SearchOption.AllDirectories);

                        foreach (var m in files)
                        {
                            var fileName = m;
                            f = System.IO.Path.GetExtension(fileName);

                            if (f == ".mp3" || f == ".amr" || f == ".3gp" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv"
                                || f == ".a2b" || f == ".a2i" || f == ".aac" || f == ".amv" || f == ".avr" || f == ".CDAudio" || f == ".flac" || f == ".3gp" || f == ".mpa"
                || f == ".mpeg" || f == ".mpeg2" || f == ".flv" || f == ".swf" || f == ".wav" || f == ".wave" || f == ".rec" || f == ".ins" || f == ".mkv" || f == ".mod" || f == ".mpl" || f == ".mpf"
                || f == ".divxx")
                            {
                                f1Name = fileName;
                                data1 = f1Name.Split('\\');
                                indexmy = data1.Length;
                                dt.Rows.Add(data1[indexmy - 1], fileName.ToString());

                                listBox1.Items.Add(data1[indexmy - 1].ToString());

                            }

                        }
                    }
                }
                #endregion
                #region MyMusicUser
                // The per-user Music folder gets the same two passes: top-level files, then each
                // subfolder recursively.
                GetFiles(Environment.GetFolderPath(System.Environment.SpecialFolder.MyMusic));
                foreach (var m in mFileList)
                {
                    String fileName = m;
                    f = System.IO.Path.GetExtension(fileName.ToString());
                    if (f == ".mp3" || f == ".amr" || f == ".3gp" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv"
                        || f == ".a2b" || f == ".a2i" || f == ".aac" || f == ".amv" || f == ".avr" || f == ".CDAudio" || f == ".flac" || f == ".3gp" || f == ".mpa"
        || f == ".mpeg" || f == ".mpeg2" || f == ".flv" || f == ".swf" || f == ".wav" || f == ".wave" || f == ".rec" || f == ".ins" || f == ".mkv" || f == ".mod" || f == ".mpl" || f == ".mpf"
                || f == ".divxx")
                    {
                        f1Name = fileName;
                        data1 = f1Name.Split('\\');
                        indexmy = data1.Length;
                        dt.Rows.Add(data1[indexmy - 1], fileName.ToString());

                        listBox1.Items.Add(data1[indexmy - 1]);
                    }
                }
                #endregion
                string[] myusersdirs = Directory.GetDirectories(Environment.GetFolderPath(System.Environment.SpecialFolder.MyMusic));
                for (int j = 0; j < myusersdirs.Length; j++)
                {
                    if (!myusersdirs[j].ToString().Contains("$RECYCLE.BIN"))
                    {
                        string[] files = System.IO.Directory.GetFiles(myusersdirs[j].ToString(), "*", System.IO.SearchOption.AllDirectories);

                        foreach (var m in files)
                        {
                            var fileName = m;
                            f = System.IO.Path.GetExtension(fileName);

                            if (f == ".mp3" || f == ".amr" || f == ".3gp" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv"
                                || f == ".a2b" || f == ".a2i" || f == ".aac" || f == ".amv" || f == ".avr" || f == ".CDAudio" || f == ".flac" || f == ".3gp" || f == ".mpa"
                || f == ".mpeg" || f == ".mpeg2" || f == ".flv" || f == ".swf" || f == ".wav" || f == ".wave" || f == ".rec" || f == ".ins" || f == ".mkv" || f == ".mod" || f == ".mpl" || f == ".mpf"
                || f == ".divxx")
                            {
                                f1Name = fileName;
                                data1 = f1Name.Split('\\');
                                indexmy = data1.Length;
                                dt.Rows.Add(data1[indexmy - 1], fileName.ToString());

                                listBox1.Items.Add(data1[indexmy - 1].ToString());

                            }

                        }
                    }
                }
                #region MyVideos
                // The per-user Videos folder, scanned the same way with the same extension list.
                GetFiles(Environment.GetFolderPath(System.Environment.SpecialFolder.MyVideos));
                foreach (var m in mFileList)
                {
                    String fileName = m;
                    f = System.IO.Path.GetExtension(fileName.ToString());
                    if (f == ".mp3" || f == ".amr" || f == ".3gp" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv"
                        || f == ".a2b" || f == ".a2i" || f == ".aac" || f == ".amv" || f == ".avr" || f == ".CDAudio" || f == ".flac" || f == ".3gp" || f == ".mpa"
        || f == ".mpeg" || f == ".mpeg2" || f == ".flv" || f == ".swf" || f == ".wav" || f == ".wave" || f == ".rec" || f == ".ins" || f == ".mkv" || f == ".mod" || f == ".mpl" || f == ".mpf"
                || f == ".divxx")
                    {
                        f1Name = fileName;
                        data1 = f1Name.Split('\\');
                        indexmy = data1.Length;
                        dt.Rows.Add(data1[indexmy - 1], fileName.ToString());

                        listBox1.Items.Add(data1[indexmy - 1]);
                    }
                }
                #endregion
                string[] myvideoUserDir = Directory.GetDirectories(Environment.GetFolderPath(System.Environment.SpecialFolder.MyVideos));
                for (int j = 0; j < myvideoUserDir.Length; j++)
                {
                    if (!myvideoUserDir[j].ToString().Contains("$RECYCLE.BIN"))
                    {
                        string[] files = System.IO.Directory.GetFiles(myvideoUserDir[j].ToString(), "*", System.IO.SearchOption.AllDirectories);

                        foreach (var m in files)
                        {
                            var fileName = m;
                            f = System.IO.Path.GetExtension(fileName);

                            if (f == ".mp3" || f == ".amr" || f == ".3gp" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv"
                                || f == ".a2b" || f == ".a2i" || f == ".aac" || f == ".amv" || f == ".avr" || f == ".CDAudio" || f == ".flac" || f == ".3gp" || f == ".mpa"
                || f == ".mpeg" || f == ".mpeg2" || f == ".flv" || f == ".swf" || f == ".wav" || f == ".wave" || f == ".rec" || f == ".ins" || f == ".mkv" || f == ".mod" || f == ".mpl" || f == ".mpf"
                || f == ".divxx")
                            {
                                f1Name = fileName;
                                data1 = f1Name.Split('\\');
                                indexmy = data1.Length;
                                dt.Rows.Add(data1[indexmy - 1], fileName.ToString());

                                listBox1.Items.Add(data1[indexmy - 1].ToString());

                            }

                        }
                    }
                }
                #region AllUsersVideo
                // The shared Videos folder, scanned the same way.
                GetFiles(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonVideos));
                foreach (var m in mFileList)
                {
                    String fileName = m;
                    f = System.IO.Path.GetExtension(fileName.ToString());
                    if (f == ".mp3" || f == ".amr" || f == ".3gp" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv"
                        || f == ".a2b" || f == ".a2i" || f == ".aac" || f == ".amv" || f == ".avr" || f == ".CDAudio" || f == ".flac" || f == ".3gp" || f == ".mpa"
        || f == ".mpeg" || f == ".mpeg2" || f == ".flv" || f == ".swf" || f == ".wav" || f == ".wave" || f == ".rec" || f == ".ins" || f == ".mkv" || f == ".mod" || f == ".mpl" || f == ".mpf"
                || f == ".divxx")
                    {
                        f1Name = fileName;
                        data1 = f1Name.Split('\\');
                        indexmy = data1.Length;
                        dt.Rows.Add(data1[indexmy - 1], fileName.ToString());

                        listBox1.Items.Add(data1[indexmy - 1]);
                    }
                }
                #endregion
                string[] AllusersDir = Directory.GetDirectories(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonVideos));
                for (int j = 0; j < AllusersDir.Length; j++)
                {
                    if (!AllusersDir[j].ToString().Contains("$RECYCLE.BIN"))
                    {
                        string[] files = System.IO.Directory.GetFiles(AllusersDir[j].ToString(), "*", System.IO.SearchOption.AllDirectories);

                        foreach (var m in files)
                        {
                            var fileName = m;
                            f = System.IO.Path.GetExtension(fileName);

                            if (f == ".mp3" || f == ".amr" || f == ".3gp" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv"
                                || f == ".a2b" || f == ".a2i" || f == ".aac" || f == ".amv" || f == ".avr" || f == ".CDAudio" || f == ".flac" || f == ".3gp" || f == ".mpa"
                || f == ".mpeg" || f == ".mpeg2" || f == ".flv" || f == ".swf" || f == ".wav" || f == ".wave" || f == ".rec" || f == ".ins" || f == ".mkv" || f == ".mod" || f == ".mpl" || f == ".mpf"
                || f == ".divxx")
                            {
                                f1Name = fileName;
                                data1 = f1Name.Split('\\');
                                indexmy = data1.Length;
                                dt.Rows.Add(data1[indexmy - 1], fileName.ToString());

                                listBox1.Items.Add(data1[indexmy - 1].ToString());

                            }

                        }
                    }
                }
            }
            catch { }
            try
            {
                // Playlist folders come from the playlist XML. A missing file, or one without
                // Record entries, throws here and is swallowed, leaving only the known folders in
                // dt.
                DataSet dss = new DataSet();
                dss.ReadXml(dirpath);
                if (dss.Tables[0].Rows.Count > 0)
                {


                    for (int i = 0; i < dss.Tables[0].Rows.Count; i++)
                    {
                        // Records with an empty Dir are skipped.
                        if (dss.Tables[0].Rows[i]["Dir"].ToString() != "")
                        {
                            // Each saved folder has its own try, so a folder that no longer exists
                            // is skipped without stopping the others.
                            try
                            {
                                GetFiles(dss.Tables[0].Rows[i]["Dir"].ToString());
                                foreach (var mv in mFileList)
                                {
                                    String fileName = mv;
                                    f = System.IO.Path.GetExtension(fileName.ToString());
                                    if (f == ".mp3" || f == ".amr" || f == ".3gp" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv"
                                        || f == ".a2b" || f == ".a2i" || f == ".aac" || f == ".amv" || f == ".avr" || f == ".CDAudio" || f == ".flac" || f == ".3gp" || f == ".mpa"
        || f == ".mpeg" || f == ".mpeg2" || f == ".flv" || f == ".swf" || f == ".wav" || f == ".wave" || f == ".rec" || f == ".ins" || f == ".mkv" || f == ".mod" || f == ".mpl" || f == ".mpf"
                || f == ".divxx")
                                    {
                                        f1Name = fileName;
                                        data1 = f1Name.Split('\\');
                                        indexmy = data1.Length;
                                        dt.Rows.Add(data1[indexmy - 1], fileName.ToString());

                                        listBox1.Items.Add(data1[indexmy - 1]);
                                    }
                                }
                                string[] files = System.IO.Directory.GetDirectories(dss.Tables[0].Rows[i]["Dir"].ToString());
                                for (int j = 0; j < files.Length; j++)
                                {
                                    if (!files[j].ToString().Contains("$RECYCLE.BIN"))
                                    {
                                        string[] filesd = System.IO.Directory.GetFiles(files[j].ToString(), "*", System.IO.SearchOption.AllDirectories);

                                        foreach (var m in filesd)
                                        {
                                            var fileName = m;
                                            f = System.IO.Path.GetExtension(fileName);

                                            if (f == ".mp3" || f == ".amr" || f == ".3gp" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv"
                                                || f == ".a2b" || f == ".a2i" || f == ".aac" || f == ".amv" || f == ".avr" || f == ".CDAudio" || f == ".flac" || f == ".3gp" || f == ".mpa"
                || f == ".mpeg" || f == ".mpeg2" || f == ".flv" || f == ".swf" || f == ".wav" || f == ".wave" || f == ".rec" || f == ".ins" || f == ".mkv" || f == ".mod" || f == ".mpl" || f == ".mpf"
                || f == ".divxx")
                                            {
                                                f1Name = fileName;
                                                data1 = f1Name.Split('\\');
                                                indexmy = data1.Length;
                                                dt.Rows.Add(data1[indexmy - 1], fileName.ToString());

                                                listBox1.Items.Add(data1[indexmy - 1].ToString());

                                            }

                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }

        }
        /// <summary>
        /// Directory.GetFiles lists only the top level and throws for a missing or inaccessible
        /// folder; on success the result replaces mFileList.
        /// </summary>
        private void GetFiles(string folderPath)
        {
            var files = Directory.GetFiles(folderPath);//create file array
            mFileList = new ObservableCollection<string>(files);
        }

        
       
        /// <summary>
        /// Adds a library folder. It makes sure the playlist XML exists with a Records root,
        /// appends a Record/Dir for the chosen path when the dialog returns OK, then rebuilds the
        /// library from every source.
        /// </summary>
        private void btnfol_click(object sender, RoutedEventArgs e)
        {
            if(!File.Exists(dirpath))
            {
                if (!Directory.Exists(@"C:\ValneVia\Playlist"))
                {
                    Directory.CreateDirectory(@"C:\ValneVia\Playlist");
                }
                FileStream for1 = new FileStream(dirpath, FileMode.Create, FileAccess.ReadWrite);
                for1.Close();
                XmlDocument doc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root = doc.CreateElement("Records");
                doc.InsertBefore(xmldecl, doc.DocumentElement);
                doc.AppendChild(root);
                doc.Save(dirpath);
            }
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            System.Windows.Forms.DialogResult result = folderBrowserDialog1.ShowDialog();
            // DialogResult is compared through its name, so only OK counts. Cancelling skips the
            // save but still falls through to the rebuild below.
            if (result.ToString() == "OK")
            {

                GetFiles(folderBrowserDialog1.SelectedPath);
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(dirpath);

                // Each added folder becomes its own Record with a single Dir child; btn_remfol and
                // AddLib rely on this shape.
                XmlElement subroot = xmldoc.CreateElement("Record");
                XmlElement lname = xmldoc.CreateElement("Dir");
                lname.InnerText = folderBrowserDialog1.SelectedPath;
                subroot.AppendChild(lname);

                xmldoc.DocumentElement.AppendChild(subroot);
                xmldoc.Save(dirpath);
            }

            // listBox1 is cleared here because AddLib clears only dt.
            listBox1.Items.Clear();
            AddLib();

        }

        /// <summary>
        /// Opens one file of any type, loads and plays it and sets the playing indicators. The file
        /// is not added to the library list, and exceptions are swallowed.
        /// </summary>
        private void button4_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
                fileDialog.Multiselect = false;                   
                fileDialog.AddExtension = true;
                fileDialog.DefaultExt = "*.*";
                fileDialog.Filter = "Media(*.*)|*.*";
                fileDialog.ShowDialog();
                myVlcControl.Media =
                  new PathMedia(fileDialog.FileName.ToString());
                myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                 ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                myVlcControl.Play();
                Playit.Visibility = Visibility.Hidden;
                Pauseit.Visibility = Visibility.Visible;
                Play.IsChecked = true;
                Play1.IsChecked = true;
                Play2.IsChecked = true;

                Pause.IsChecked = false;
                Pause2.IsChecked = false;
                Pause1.IsChecked = false;
                Stop.IsChecked = false;

                Stop2.IsChecked = false;
            }
            catch (Exception e0) { }
        }
        /// <summary>
        /// Adds every chosen file to dt and listBox1. It then plays FileName, which for a
        /// multi-select dialog is the first chosen file, and selects its name in the list.
        /// </summary>
        private void OpenMultiFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
                fileDialog.Multiselect = true;
                fileDialog.AddExtension = true;
                fileDialog.DefaultExt = "*.*";
                fileDialog.Filter = "Media(*.*)|*.*";
                fileDialog.ShowDialog();
                string[] paths = fileDialog.FileNames;
                int arrlen = 0;
                if (paths != null)
                {
                    foreach (String p in paths)
                    {
                        // Each path is split on backslashes, and the last part is stored as the
                        // name and list text.
                        string[] path = p.ToString().Split('\\');
                        arrlen = path.Length;
                        dt.Rows.Add(path[arrlen - 1], p.ToString());
                        listBox1.Items.Add(path[arrlen - 1].ToString());
                    }
                }
                myVlcControl.Media =
                  new PathMedia(fileDialog.FileName.ToString());
                myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                myVlcControl.Play();
               string[] path1 = fileDialog.FileName.ToString().Split('\\');
               arrlen = path1.Length;
               // Selecting by text picks the first list entry equal to that name, which can be an
               // earlier file with the same name.
               listBox1.SelectedItem = path1[arrlen - 1].ToString();
                Playit.Visibility = Visibility.Hidden;
                Pauseit.Visibility = Visibility.Visible;

                Play.IsChecked =  true;
                Play1.IsChecked =  true;
                Play2.IsChecked =   true;

                Pause.IsChecked = false;
                Pause2.IsChecked = false;
                Pause1.IsChecked = false;
                Stop.IsChecked = false;

                Stop2.IsChecked = false;
            }
            catch(Exception ef) {
                try
                {
                    // Any failure, such as a cancelled dialog with no file to load, shows a short
                    // notice. If the first message box itself throws, a plain WPF message box is
                    // used.
                    WPFMessageBox.MessageBox.ShowInformation("No Media added!!", "", false, MessageBoxOptions.None);
                }
                catch(Exception f)
                {
                    MessageBox.Show("No meadia added");
                }
            }
        }

        
        /// <summary>
        /// Adds the top level and all subfolders of a chosen folder to dt and listBox1, then plays
        /// the first newly added item. It uses a shorter extension list than AddLib and also skips
        /// System Volume Information.
        /// </summary>
        private void btnfolopen_click(object sender, RoutedEventArgs e)
        {
           int count=0;
            try
            {
                // count is the row total before adding, so it is the index of the first new row:
                // with 5 rows and 3 new files, index 5 is selected and played.
                count=dt.Rows.Count;
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
                System.Windows.Forms.DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result.ToString() == "OK")
                {

                    GetFiles(folderBrowserDialog1.SelectedPath);

                    foreach (var m in mFileList)
                    {
                        String fileName = m;
                        var f = System.IO.Path.GetExtension(fileName.ToString());
                        // Only these ten extensions are added here, matched case-sensitively.
                        if (f == ".mp3" || f == ".amr" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv")
                        {
                            string[] path = fileName.Split('\\');
                            int arrLen = path.Length;
                            dt.Rows.Add(path[arrLen - 1], fileName.ToString());

                            listBox1.Items.Add(path[arrLen - 1]);
                        }
                    }
                    string[] files = System.IO.Directory.GetDirectories(folderBrowserDialog1.SelectedPath);
                    for (int j = 0; j < files.Length; j++)
                    {
                        if (!files[j].ToString().Contains("$RECYCLE.BIN") && !files[j].ToString().Contains("System Volume Information"))
                        {
                            string[] filesd = System.IO.Directory.GetFiles(files[j].ToString(), "*", System.IO.SearchOption.AllDirectories);

                            foreach (var m in filesd)
                            {
                                var fileName = m;
                                var f = System.IO.Path.GetExtension(fileName);

                                if (f == ".mp3" || f == ".amr" || f == ".mp4" || f == ".mp2" || f == ".m4a" || f == ".wav" || f == ".wma" || f == ".avi" || f == ".mpg" || f == ".wmv")
                                {
                                    string[] path = fileName.Split('\\');
                                    int arrLen = path.Length;
                                    dt.Rows.Add(path[arrLen - 1], fileName.ToString());

                                    listBox1.Items.Add(path[arrLen - 1].ToString());

                                }
                            }
                        }
                    }


                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The selection is set to count on every pass, and each dt row whose Music
                    // matches it is loaded.
                    listBox1.SelectedIndex = count;
                    if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                    {
                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                    ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                    controller.Play();
                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                    ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                    controller1.Play();
                        myVlcControl.Media =
                         new PathMedia(dt.Rows[i]["Path"].ToString());

                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                        myVlcControl.Play();
                    }
                }
            }
            catch
            {
                // When count is past the end because nothing was added, SelectedItem is null and
                // this second attempt fails quietly too.
                try
                {
                    listBox1.SelectedIndex = count;
                    var selected=listBox1.SelectedItem.ToString();
                }
                catch (Exception ex) { }
            }

        }

       
        /// <summary>
        /// Turns repeat on (rep = 1) and restarts the selected item of the active list from the
        /// beginning.
        /// </summary>
        private void repeat_capture(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (playtype == 0)
                {
                    if (listBox1.SelectedIndex < listBox1.Items.Count)
                    {
                        listBox1.SelectedIndex = listBox1.SelectedIndex;
                        for (int i = 0; i < listBox1.Items.Count; i++)
                        {
                            if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                            {
                                // Once set here, rep stays 1, so next, previous and end-of-media
                                // keep reloading the current item.
                                rep = 1;
                                myVlcControl.Media =
                             new PathMedia(dt.Rows[i]["Path"].ToString());

                                myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                myVlcControl.Play();
                            }
                        }
                    }
                }
                else
                {
                    if (listBox2.SelectedIndex < listBox2.Items.Count)
                    {
                        listBox2.SelectedIndex = listBox2.SelectedIndex;
                        for (int i = 0; i < listBox2.Items.Count; i++)
                        {
                            if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                            {
                                rep = 1;
                                // Favourite paths get the same slash conversion as in the other
                                // favourites handlers.
                                string s = dt_fav.Rows[i]["Dir"].ToString();
                                s = s.Replace("/", @"\");
                                myVlcControl.Media =
                             new PathMedia(s);

                                myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                myVlcControl.Play();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the removal panel listing every saved playlist folder. A missing playlist file, or
        /// one without entries, shows a message instead.
        /// </summary>
        public void btnfolrem_click(object sender, EventArgs e)
        {
            try
            {
                DataSet dss = new DataSet();
                dss.ReadXml(dirpath);
                listBox3.Items.Clear();
                foreach (DataRow row in dss.Tables[0].Rows)
                {
                    listBox3.Items.Add(row["Dir"].ToString());
                }
                remfolgrd.Visibility = Visibility.Visible;
            }
            catch { System.Windows.Forms.MessageBox.Show("No more folder exists in player firstly you choose a folder!"); }
        }
        public void btn_remfol_can_click(object sender, EventArgs e)
        {
            remfolgrd.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Removes the first Record whose Dir text equals the selected folder, saves the file,
        /// hides the panel and rebuilds the library.
        /// </summary>
        public void btn_remfol(object sender, EventArgs e)
        {
            if (listBox3.SelectedItems.Count > 0)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(dirpath);
                XmlElement lname = null;
                foreach (XmlElement record in xmldoc.SelectNodes("Records/Record"))
                {
                    XmlNode dir = record.SelectSingleNode("Dir");
                    // Records without a Dir child are passed over; the comparison is exact text
                    // equality with the list entry.
                    if (dir != null && dir.InnerText == listBox3.SelectedItem.ToString())
                    {
                        lname = record;
                        break;
                    }
                }
                if (lname != null)
                    lname.ParentNode.RemoveChild(lname);
                xmldoc.Save(dirpath);
                remfolgrd.Visibility = Visibility.Hidden;
                listBox1.Items.Clear();
                AddLib();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please select a folder path to remove from music library !");
            }
        }
        private void RadioButton_Checked_1(object sender, RoutedEventArgs e)
        {            
            // Toggles the two dancer images and the dancer check mark; also bound to Alt+D.
            if (!dancer.IsChecked)
            {
                Dancer2.Visibility = Visibility.Visible;
                Dancer4.Visibility = Visibility.Visible;
                dancer.IsChecked = true;
            }
            else
            {
                Dancer2.Visibility = Visibility.Hidden;
                Dancer4.Visibility = Visibility.Hidden;
                dancer.IsChecked = false;
            }
        }

        private void RadioButton_Checked_3(object sender, RoutedEventArgs e)
        {
        }

        private void RadioButton_Checked_4(object sender, RoutedEventArgs e)
        {
        }

        private void RadioButton_Checked_2(object sender, RoutedEventArgs e)
        {
            Dancer2.Visibility = Visibility.Hidden;
            Dancer4.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Each click raises the rate by 0.4, so 1 becomes 1.4 and then 1.8; Fasterfine_speed_click
        /// adds the same step.
        /// </summary>
        private void Faster_speed_click(object sender, EventArgs e)
        {
            faster++;
            myVlcControl.Rate += 0.4f;
        }

        private void Fasterfine_speed_click(object sender, EventArgs e)
        {
            faster++;
            myVlcControl.Rate += 0.4f;
        }

        /// <summary>
        /// Resets the rate to normal and the step counter to 0.
        /// </summary>
        private void Normal_speed_click(object sender, EventArgs e)
        {
                faster = 0;
                myVlcControl.Rate = 1;
        }

        /// <summary>
        /// Coarse slow-down of 0.3 per click: 1 becomes 0.7, then 0.4.
        /// </summary>
        private void Slower_speed_click(object sender, EventArgs e)
        {
            faster--;
            myVlcControl.Rate -= 0.3f;
        }

        /// <summary>
        /// Fine slow-down of 0.1 per click: 1 becomes 0.9, then 0.8.
        /// </summary>
        private void Slowerfine_speed_click(object sender, EventArgs e)
        {
            faster--;
            myVlcControl.Rate -= 0.1f;
        }

        private void SlideForward_click(object sender, EventArgs e)//Forwarding every 0.2 positions
        {
            // Example: position 0.9 plus 0.2 is 1.1, which is clamped to 1, the end. On a 3-minute
            // file each step skips 36 seconds.
            double fast = myVlcControl.Position + 0.2;
            if (fast <= 1)
                myVlcControl.Position = (float)fast;
            else if (fast > 1)
                myVlcControl.Position = 1;
            // The time text is recomputed from the new position the same way SliderValueChanged
            // does it.
            var duration = myVlcControl.Media == null ? TimeSpan.Zero : myVlcControl.Media.Duration;

            var cur = TimeSpan.FromMilliseconds(duration.TotalMilliseconds * myVlcControl.Position);

            textBlock.Text = string.Format("{0:00}:{1:00}:{2:00} / {3:00}:{4:00}:{5:00}",
             cur.Hours, cur.Minutes, cur.Seconds, duration.Hours, duration.Minutes, duration.Seconds);
        }

        private void SlideBackward_click(object sender, EventArgs e)//Backwarding every 0.2 positions
        {
            // Example: position 0.1 minus 0.2 is -0.1, which is clamped to 0, the start.
            double fast = myVlcControl.Position - 0.2;
            if (fast > 0)
                myVlcControl.Position = (float)fast;
            else if (fast <= 0)
                myVlcControl.Position = 0;
            var duration = myVlcControl.Media == null ? TimeSpan.Zero : myVlcControl.Media.Duration;

            var cur = TimeSpan.FromMilliseconds(duration.TotalMilliseconds * myVlcControl.Position);

            textBlock.Text = string.Format("{0:00}:{1:00}:{2:00} / {3:00}:{4:00}:{5:00}",
             cur.Hours, cur.Minutes, cur.Seconds, duration.Hours, duration.Minutes, duration.Seconds);
        }



        private void VolInc_click(object sender, EventArgs e)//for increasing volume
        {
            // Adds 5 to the slider's rounded value, then copies the control's resulting volume
            // back to the slider, so the slider shows whatever the control holds. Bound to Ctrl
            // and the plus key.
            myVlcControl.AudioProperties.Volume = Convert.ToInt32(sliderVolume.Value) + 5;
            sliderVolume.Value = myVlcControl.AudioProperties.Volume;
        }

        private void VolDec_click(object sender, EventArgs e)//for decreasing volume
        {
            // Subtracts 5 the same way: a slider at 40 gives 35. Bound to Ctrl and the minus key.
            myVlcControl.AudioProperties.Volume = Convert.ToInt32(sliderVolume.Value) - 5;
            sliderVolume.Value = myVlcControl.AudioProperties.Volume;
        }

        private void VolMute_click(object sender, EventArgs e)//to mute and unmute
        {
            // The mute state, the two speaker images and volmute's tick are switched together;
            // also bound to Alt+S.
            if (myVlcControl.AudioProperties.IsMute != true)
            {
                myVlcControl.AudioProperties.IsMute = true;
                unmute.Visibility = Visibility.Hidden;
                mute.Visibility = Visibility.Visible;
                volmute.IsChecked = true;
            }
            else
            {
                myVlcControl.AudioProperties.IsMute = false;
                unmute.Visibility = Visibility.Visible;
                mute.Visibility = Visibility.Hidden;
                volmute.IsChecked = false;
            }
        }

        /// <summary>
        /// Toggles the playlist expander and keeps three check items in step with it.
        /// search_TextChanged calls it to open the list when typing starts.
        /// </summary>
        private void Playlist_click(object sender, RoutedEventArgs e)
        {

            if (!splaylist.IsChecked)
            {
                listofplay.IsExpanded = true;
                splaylist.IsChecked = true;
                playlist1.IsChecked = true;
                playlist2.IsChecked = true;
            }
            else
            {
                splaylist.IsChecked = false;
                listofplay.IsExpanded = false;
                playlist1.IsChecked = false;
                playlist2.IsChecked = false;
            }
        }
        /// <summary>
        /// Reloads the favourites file into dt_fav and listBox2. A missing file throws, and a file
        /// with no records gives no table; either way the list stays cleared.
        /// </summary>
        public void myFavoritelist()
        {
            try
            {
                listBox2.Items.Clear();
                DataSet ds = new DataSet();
                ds.ReadXml(favxmlpath);
                if(ds.Tables.Count>0)
                {
                    // dt_fav now refers to the loaded table, so later lookups by Music and Dir see
                    // the file's current contents.
                    dt_fav=ds.Tables[0];
                    for(int i=0;i<dt_fav.Rows.Count;i++)
                    {
                        listBox2.Items.Add(dt_fav.Rows[i]["Music"].ToString());
                    }
                }
            }
            catch{}
        }
       

        /// <summary>
        /// Toggles the favourites expander and its check item; bound to Alt+T.
        /// </summary>
        private void favPlaylist_click(object sender, RoutedEventArgs e)
        {
            if (!favplaylist.IsChecked)
            {
                favplaylist.IsChecked = true;
                listofavplay.IsExpanded = true;
            }
            else
            {
                favplaylist.IsChecked = false;
                listofavplay.IsExpanded = false;
            }
        }

        /// <summary>
        /// Adds the current item to the favourites file, first creating the file with an empty
        /// Records root if needed, then reloads listBox2.
        /// </summary>
        private void addfav_click(object sender, RoutedEventArgs e)
        {
            if(!File.Exists(favxmlpath))
            {
                if (!Directory.Exists(@"C:\ValneVia\Playlist"))
                {
                    Directory.CreateDirectory(@"C:\ValneVia\Playlist");
                }
                FileStream for1 = new FileStream(favxmlpath, FileMode.Create, FileAccess.ReadWrite);
                for1.Close();
                XmlDocument doc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root = doc.CreateElement("Records");
                doc.InsertBefore(xmldecl, doc.DocumentElement);
                doc.AppendChild(root);
                doc.Save(favxmlpath);
            }
            #region addfavoritePlaylist
            try
            {
                DataSet ds = new DataSet();
                if (ds.Tables.Count > 0)
                    ds.Tables[0].Rows.Clear();
                ds.ReadXml(favxmlpath);
                // ReadXml of a file that holds only the Records root yields no table, which sends
                // the first favourite to the else branch below.
                if (ds.Tables.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // With existing favourites, the first record whose Dir differs from the
                        // media's string form leads to adding the selected listBox1 item, by its
                        // dt Path, and returning. With no selection, nothing is added.
                        if (ds.Tables[0].Rows[i]["Dir"].ToString() != myVlcControl.Media.ToString())
                        {
                            XmlDocument xmldoc = new XmlDocument();
                            xmldoc.Load(favxmlpath);
                            XmlElement subroot = xmldoc.CreateElement("Record");
                            XmlElement lname = xmldoc.CreateElement("Dir");
                            XmlElement lname1 = xmldoc.CreateElement("Music");
                            if (listBox1.SelectedItems.Count > 0)
                            {
                                for (int j = 0; j < dt.Rows.Count; j++)
                                {
                                    if (listBox1.SelectedItem.ToString() == dt.Rows[j]["Music"].ToString())
                                    {
                                        // Dir stores the full backslash path from dt, and Music
                                        // stores the text after the last backslash.
                                        lname.InnerText = dt.Rows[j]["Path"].ToString();
                                        string[] path = lname.InnerText.ToString().Split('\\');
                                        int arrLen = path.Length;
                                        lname1.InnerText = path[arrLen - 1].ToString();
                                        subroot.AppendChild(lname);
                                        subroot.AppendChild(lname1);

                                        xmldoc.DocumentElement.AppendChild(subroot);
                                        xmldoc.Save(favxmlpath);
                                        addfavi = 1;
                                        // Reloading rebuilds dt_fav and listBox2 from the file
                                        // just saved.
                                        myFavoritelist();
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(favxmlpath);
                    XmlElement subroot = xmldoc.CreateElement("Record");
                    XmlElement lname = xmldoc.CreateElement("Dir");
                    XmlElement lname1 = xmldoc.CreateElement("Music");
                    // For the first favourite, the path comes from the media's string form with
                    // its first eight characters dropped, and the file name is the part after the
                    // last '/'. Forward slashes stay in Dir and are turned into backslashes when
                    // the favourite is played.
                    lname.InnerText = myVlcControl.Media.ToString().Remove(0,8);
                    string[] path = lname.InnerText.ToString().Split('/');
                        int arrLen = path.Length;
                        lname1.InnerText = path[arrLen - 1].ToString();
                        subroot.AppendChild(lname);
                        subroot.AppendChild(lname1);

                        xmldoc.DocumentElement.AppendChild(subroot);
                        xmldoc.Save(favxmlpath);
                        myFavoritelist();
                }

            }
            catch { }
            #endregion
        }
        /// <summary>
        /// Removes the favourites record whose Music equals the selected listBox2 text, saves the
        /// file and reloads the list. With nothing selected it shows a message.
        /// </summary>
        private void remfav_click(object sender, RoutedEventArgs e)
        {
            if (listBox2.SelectedItems.Count > 0)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(favxmlpath);

                if (listBox2.SelectedItems.Count > 0)
                {
                    for (int j = 0; j < listBox2.SelectedItems.Count; j++)
                    {
                        XmlElement lname = null;
                        foreach (XmlElement record in xmldoc.SelectNodes("Records/Record"))
                        {
                            XmlNode music = record.SelectSingleNode("Music");
                            // Records without a Music child are passed over, and only the first
                            // matching record is removed on each pass.
                            if (music != null && music.InnerText == listBox2.SelectedItem.ToString())
                            {
                                lname = record;
                                break;
                            }
                        }
                        if (lname != null)
                            lname.ParentNode.RemoveChild(lname);
                        xmldoc.Save(favxmlpath);


                    }
                }
                listBox2.Items.Clear();
                myFavoritelist();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please select a folder path to remove from music library !");
            }
        }

        /// <summary>
        /// Starts a separate executable from the application folder; also bound to F2.
        /// </summary>
        private void youtube_click(object sender,RoutedEventArgs e)
        {
            Process.Start(AppDomain.CurrentDomain.BaseDirectory + "YouViewer.exe");
        }

        /// <summary>
        /// Selecting a favourite swaps the add button for the remove button;
        /// listBox1_SelectionChanged swaps them back.
        /// </summary>
        private void listBox2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            addfav.Visibility = Visibility.Hidden;
            remfav.Visibility = Visibility.Visible;

        }
        /// <summary>
        /// Maximizes the window and swaps the full-screen and exit buttons. Unlike the double-click
        /// path, it keeps the chrome and the VLC control where they are.
        /// </summary>
        private void Fullscreen_click(object sender, RoutedEventArgs e)
        {
            WindowState = System.Windows.WindowState.Maximized;
            exitfullscreen.Visibility = Visibility.Visible;
            fullscreen.Visibility = Visibility.Hidden;
            fullScreen = true;
        }
        private void exitFullscreen_click(object sender, RoutedEventArgs e)
        {
            // Restores the normal state and the button pair; also bound to Alt+N.
            WindowState = System.Windows.WindowState.Normal;
            exitfullscreen.Visibility = Visibility.Hidden;
            fullscreen.Visibility = Visibility.Visible;
            fullScreen = false;
        }

        private void Fitscreen_click(object sender, RoutedEventArgs e)
        {

                // Sets a fixed 1024 by 768 window size and flips fullScreen.
                mainwin.Height = 768;
                mainwin.Width = 1024;
            
            exitfullscreen.Visibility = Visibility.Hidden;
            fullscreen.Visibility = Visibility.Visible;
            fullScreen = !fullScreen;
        }
        /// <summary>
        /// Hides or restores the menu, control grid, both playlists and search. Restoring also
        /// gives vlc a 34-pixel top margin. Bound to Alt+W.
        /// </summary>
        private void minimal_click(object sender, RoutedEventArgs e)
        {
            if (!minimal.IsChecked)
            {

                menu.Visibility = Visibility.Hidden;
                Cn_grid.Visibility = Visibility.Hidden;
                listofplay.Visibility = Visibility.Hidden;
                listofavplay.Visibility = Visibility.Hidden;
                searchgrd.Visibility = Visibility.Hidden;
                minimal.IsChecked = true;
                minimal1.IsChecked = true;
                minimal2.IsChecked = true;
            }
            else
            {
                menu.Visibility = Visibility.Visible;
                Cn_grid.Visibility = Visibility.Visible;
                listofplay.Visibility = Visibility.Visible;
                listofavplay.Visibility = Visibility.Visible;
                searchgrd.Visibility = Visibility.Visible;
                minimal.IsChecked = false;
                minimal1.IsChecked = false;
                minimal2.IsChecked = false;
                vlc.Margin = new Thickness(0, 34, 0, 0);
            }
        }

        /// <summary>
        /// With changelook unticked, the window is made borderless and fixed in size; otherwise
        /// resizing is allowed again.
        /// </summary>
        private void Transparent_click(object sender, RoutedEventArgs e)
        {
            if (!changelook.IsChecked)
            {
                WindowStyle = System.Windows.WindowStyle.None;
                ResizeMode = System.Windows.ResizeMode.NoResize;
            }
            else
            {
                ResizeMode = System.Windows.ResizeMode.CanResize;
            }
        }

        private void hide_Click(object sender, ExecutedRoutedEventArgs e)
        {
            // Shows the window again after a Hide, such as the one in checkRegistration; bound to
            // Ctrl+U.
            Show();
        }
        private void help_click(object sender,RoutedEventArgs e)
        {
            // The help window is owned by this one, so it closes with it and minimizes with it.
            Help h = new Help();
            h.Owner = this;
            h.Show();
        }
        private void about_click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://publisher.example/valnevia_read_more.aspx");
        }

        private void register_click(object sender, RoutedEventArgs e)
        {
            // Opens the registration window owned by this one, whatever the activation state.
            Registration regist = new Registration();
            regist.Owner = this;
            regist.Show();
        }
        public void fileInfo(String sFilePath)
        {
            FileInfo fi = new FileInfo(sFilePath);
            String attr = String.Format("Attributes:  {0}", fi.Attributes);
            String createDt = String.Format("Creation Date:  {0}", fi.CreationTime.ToLongDateString());
            String createTm = String.Format("Creation Time:  {0}", fi.CreationTime.ToLongTimeString());
            String size = String.Format("File Size:  {0}", fi.Length);
            String name = fi.Name;
            String wt = myVlcControl.Width.ToString();
            String ht = myVlcControl.Height.ToString();
        }

        /// <summary>
        /// Double-clicking a library entry sets playtype to 0 and loads each dt row whose Music
        /// equals the text. There is no early return, so when names repeat, the last matching row
        /// is the one left playing.
        /// </summary>
        private void listBox1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                playtype = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                    {
                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                        controller.Play();
                        controller1.Play();
                        // The window is returned to its normal state before the new media starts.
                        WindowState = WindowState.Normal;
                        fileInfo(dt.Rows[i]["Path"].ToString());
                        myVlcControl.Media =
                         new PathMedia(dt.Rows[i]["Path"].ToString());

                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                        myVlcControl.Play();
                        Playit.Visibility = Visibility.Hidden;
                        Pauseit.Visibility = Visibility.Visible;
                        Play.IsChecked = true;
                        Play1.IsChecked = true;
                        Play2.IsChecked = true;

                        Pause.IsChecked = false;
                        Pause2.IsChecked = false;
                        Pause1.IsChecked = false;
                        Stop.IsChecked = false;

                        Stop2.IsChecked = false;
                    }
                }
            }
            catch(Exception ex) { }
        }

        /// <summary>
        /// Favourites double-click: sets playtype to 1, loads the first dt_fav row with the
        /// matching name after turning its forward slashes into backslashes, then returns.
        /// </summary>
        private void listBox2_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                playtype = 1;
                for (int i = 0; i < dt_fav.Rows.Count; i++)
                {
                    if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                    {
                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                        controller.Play();
                        controller1.Play();
                        fileInfo(dt_fav.Rows[i]["Dir"].ToString());
                        string s = dt_fav.Rows[i]["Dir"].ToString();
                        s = s.Replace("/", @"\");
                        myVlcControl.Media =
                           new PathMedia(s);

                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                        myVlcControl.Play();
                        Playit.Visibility = Visibility.Hidden;
                        Pauseit.Visibility = Visibility.Visible;
                        Play.IsChecked = true;
                        Play1.IsChecked = true;
                        Play2.IsChecked = true;
                        Pause.IsChecked = false;
                        Pause2.IsChecked = false;
                        Pause1.IsChecked = false;
                        Stop.IsChecked = false;

                        Stop2.IsChecked = false;
                        return;
                    }
                }
            }
            catch (Exception ex) { }

        }

        /// <summary>
        /// Any new library selection clears pause, so the next play request loads the selection
        /// rather than resuming the old media.
        /// </summary>
        private void listBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            pause = 0;
            addfav.Visibility = Visibility.Visible;
            remfav.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Clicking the muted image unmutes and swaps the images back; unmute_sound does the
        /// reverse.
        /// </summary>
        private void mute_sound(object sender,MouseButtonEventArgs e)
        {
            myVlcControl.AudioProperties.IsMute = false;
            unmute.Visibility = Visibility.Visible;
            mute.Visibility = Visibility.Hidden;
        }

        private void unmute_sound(object sender,MouseButtonEventArgs e)
        {
            myVlcControl.AudioProperties.IsMute = true;
            unmute.Visibility = Visibility.Hidden;
            mute.Visibility = Visibility.Visible;
        }

        #region ApplicationCommands

        /// <summary>
        /// Ctrl+Down handler: moves to the item above in listBox1 and loads it, ignoring playtype
        /// and rep. At the first item nothing happens.
        /// </summary>
        public void Previous_click(object sender,EventArgs e)
        {
            try
            {
                if (listBox1.SelectedIndex < listBox1.Items.Count)
                {
                    if (listBox1.SelectedIndex > 0)
                    {
                        listBox1.SelectedIndex = listBox1.SelectedIndex - 1;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                            {
                                myVlcControl.Media =
                             new PathMedia(dt.Rows[i]["Path"].ToString());


                                myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                myVlcControl.Play();
                                ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                                controller.Play();
                                controller1.Play();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Ctrl+Up handler with the same logic as ButtonNextClick, including the playtype and rep
        /// branches.
        /// </summary>
        public void Next_click(object sender,EventArgs e)
        {
            
            try
            {
                if (playtype == 0)
                {
                    if (rep == 0)
                    {
                        if (listBox1.SelectedIndex < listBox1.Items.Count - 1)
                        {
                            listBox1.SelectedIndex = listBox1.SelectedIndex + 1;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                {
                                    myVlcControl.Media =
                                 new PathMedia(dt.Rows[i]["Path"].ToString());

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        if (listBox1.SelectedIndex < listBox1.Items.Count)
                        {
                            listBox1.SelectedIndex = listBox1.SelectedIndex;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                {
                                    myVlcControl.Media =
                                 new PathMedia(dt.Rows[i]["Path"].ToString());

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (rep == 0)
                    {
                        if (listBox2.SelectedIndex < listBox2.Items.Count - 1)
                        {
                            listBox2.SelectedIndex = listBox2.SelectedIndex + 1;
                            for (int i = 0; i < dt_fav.Rows.Count; i++)
                            {
                                if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                {
                                    string s = dt_fav.Rows[i]["Dir"].ToString();
                                    s = s.Replace("/", @"\");
                                    myVlcControl.Media =
                                 new PathMedia(s);

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        if (listBox2.SelectedIndex < listBox2.Items.Count)
                        {
                            listBox2.SelectedIndex = listBox2.SelectedIndex;
                            for (int i = 0; i < dt_fav.Rows.Count; i++)
                            {
                                if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                {
                                    string s = dt_fav.Rows[i]["Dir"].ToString();
                                    s = s.Replace("/", @"\");
                                    myVlcControl.Media =
                                 new PathMedia(s);

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                    }
                }
            }
            catch { }


          
        }


    /// <summary>
    /// Mouse version of ButtonPreviousClick that also restarts the second animation.
    /// </summary>
    private void pre_sound(object sender,MouseButtonEventArgs e)
        {

            try
            {
                if (playtype == 0)
                {
                    if (rep == 0)
                    {
                        if (listBox1.SelectedIndex < listBox1.Items.Count)
                        {
                            if (listBox1.SelectedIndex > 0)
                            {
                                listBox1.SelectedIndex = listBox1.SelectedIndex - 1;
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                    {
                                        myVlcControl.Media =
                                     new PathMedia(dt.Rows[i]["Path"].ToString());

                                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                        myVlcControl.Play();
                                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                                        controller.Play();
                                        controller1.Play();
                                    }
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        if (listBox1.SelectedIndex < listBox1.Items.Count)
                        {
                            if (listBox1.SelectedIndex > 0)
                            {
                                // With rep 1 the current item is reloaded, but only when it is not
                                // the first item.
                                listBox1.SelectedIndex = listBox1.SelectedIndex;
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                    {
                                        myVlcControl.Media =
                                     new PathMedia(dt.Rows[i]["Path"].ToString());

                                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                        myVlcControl.Play();
                                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                                        controller.Play();
                                        controller1.Play();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (rep == 0)
                    {
                        if (listBox2.SelectedIndex < listBox2.Items.Count)
                        {
                            if (listBox2.SelectedIndex > 0)
                            {
                                listBox2.SelectedIndex = listBox2.SelectedIndex - 1;
                                for (int i = 0; i < dt_fav.Rows.Count; i++)
                                {
                                    if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                    {
                                        string s = dt_fav.Rows[i]["Dir"].ToString();
                                        s = s.Replace("/", @"\");
                                        myVlcControl.Media =
                                     new PathMedia(s);

                                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                        myVlcControl.Play();
                                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                                        controller.Play();
                                        controller1.Play();
                                    }
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        if (listBox2.SelectedIndex < listBox2.Items.Count)
                        {
                            if (listBox2.SelectedIndex > 0)
                            {
                                listBox2.SelectedIndex = listBox2.SelectedIndex;
                                for (int i = 0; i < dt_fav.Rows.Count; i++)
                                {
                                    if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                    {
                                        string s = dt_fav.Rows[i]["Dir"].ToString();
                                        s = s.Replace("/", @"\");
                                        myVlcControl.Media =
                                     new PathMedia(s);

                                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                        myVlcControl.Play();
                                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                                        controller.Play();
                                        controller1.Play();
                                    }
                                }
                            }
                        }
                    }
                }


            }
            catch { }
        }

        /// <summary>
        /// Mouse version of ButtonNextClick: advance, stop at the end, or reload when rep is 1, in
        /// whichever list playtype names.
        /// </summary>
        private void next_capture(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (playtype == 0)
                {
                    if (rep == 0)
                    {
                        if (listBox1.SelectedIndex < listBox1.Items.Count - 1)
                        {
                            listBox1.SelectedIndex = listBox1.SelectedIndex + 1;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                {
                                    myVlcControl.Media =
                                 new PathMedia(dt.Rows[i]["Path"].ToString());

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        if (listBox1.SelectedIndex < listBox1.Items.Count)
                        {
                            listBox1.SelectedIndex = listBox1.SelectedIndex;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                                {
                                    myVlcControl.Media =
                                 new PathMedia(dt.Rows[i]["Path"].ToString());

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (rep == 0)
                    {
                        if (listBox2.SelectedIndex < listBox2.Items.Count - 1)
                        {
                            listBox2.SelectedIndex = listBox2.SelectedIndex + 1;
                            for (int i = 0; i < dt_fav.Rows.Count; i++)
                            {
                                if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                {
                                    string s = dt_fav.Rows[i]["Dir"].ToString();
                                    s = s.Replace("/", @"\");
                                    myVlcControl.Media =
                                 new PathMedia(s);

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                        else
                            myVlcControl.Stop();
                    }
                    else
                    {
                        if (listBox2.SelectedIndex < listBox2.Items.Count)
                        {
                            listBox2.SelectedIndex = listBox2.SelectedIndex;
                            for (int i = 0; i < dt_fav.Rows.Count; i++)
                            {
                                if (listBox2.SelectedItem.ToString() == dt_fav.Rows[i]["Music"].ToString())
                                {
                                    string s = dt_fav.Rows[i]["Dir"].ToString();
                                    s = s.Replace("/", @"\");
                                    myVlcControl.Media =
                                 new PathMedia(s);

                                    myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;
                                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                                    myVlcControl.Play();
                                }
                            }
                        }
                    }
                }
            }
            catch { }   


        }

        /// <summary>
        /// Writes the bytes returned by ScreenShot.GetScreenShot for the video control to a new
        /// .jpg in a subfolder of My Pictures, then plays capture.wav from the application folder.
        /// </summary>
        private void Screen_capture(object sender, MouseButtonEventArgs e)
        {
            try
            {
                byte[] bytea = ScreenShot.GetScreenShot(myVlcControl, 1, 90);
                string path1 = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + @"\ValneViaImage";
                // The subfolder is created on first use.
                if (!Directory.Exists(path1))
                {
                    Directory.CreateDirectory(path1);
                }
                // A fresh GUID in the name gives each capture its own file.
                string imagepath = path1 + "\\LanrimexPlayerImage" + Guid.NewGuid() + ".jpg";
                FileStream fs = new FileStream(imagepath, FileMode.Create, FileAccess.ReadWrite);
                // Closing the BinaryWriter also closes the FileStream beneath it.
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(bytea);
                bw.Close();
                System.Media.SoundPlayer s1 = new System.Media.SoundPlayer();
                s1.SoundLocation = AppDomain.CurrentDomain.BaseDirectory+@"capture.wav";
                s1.Play();
            }
            catch (Exception e0) 
            {
                // The WPF message box is only reached if the Windows Forms box itself throws.
                try
                {
                    System.Windows.Forms.MessageBox.Show("There is an error ! Please try again !!!");
                }
                catch (Exception e1)
                {
                    MessageBox.Show("This is only for video capturing, Please run a video first !", "ValneVia", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }

        #endregion
        #endregion
        /// <summary>
        /// The same resume-or-load logic as ButtonPlayClick, for the play image.
        /// </summary>
        private void OnMouseDownPlayMedia(object sender, MouseButtonEventArgs args)
        {
            try
            {
                if (pause == 1)
                {
                    fileIsPlaying = true;
                    myVlcControl.Play();
                    pause = 0;
                    Playit.Visibility = Visibility.Hidden;
                    Pauseit.Visibility = Visibility.Visible;
                    
                    ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                    ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                    ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                    ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                    controller.Play();
                    controller1.Play();
                    Play.IsChecked = true;
                    Play1.IsChecked = true;
                    Play2.IsChecked = true;
                    Pause.IsChecked = false;
                    Pause2.IsChecked = false;
                    Pause1.IsChecked = false;
                    Stop.IsChecked = false;

                    Stop2.IsChecked = false;
                    return;
                }
                if (listBox1.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                        {
                            ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                            ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                            ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                            ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                            controller.Play();
                            controller1.Play();
                            myVlcControl.Media =
                             new PathMedia(dt.Rows[i]["Path"].ToString());

                            myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                            myVlcControl.Play();
                            Playit.Visibility = Visibility.Hidden;
                            Pauseit.Visibility = Visibility.Visible;

                            Play.IsChecked = true;
                            Play1.IsChecked = true;
                            Play2.IsChecked = true;
                            Pause.IsChecked = false;
                            Pause2.IsChecked = false;
                            Pause1.IsChecked = false;

                            Stop.IsChecked = false;
                            Stop2.IsChecked = false;
                            return;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        listBox1.SelectedIndex = 0;
                        if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                        {
                            ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                            ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                            ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                            ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                            controller.Play();
                            controller1.Play();
                            myVlcControl.Media =
                             new PathMedia(dt.Rows[i]["Path"].ToString());

                            myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                            myVlcControl.Play();
                            Playit.Visibility = Visibility.Hidden;
                            Pauseit.Visibility = Visibility.Visible;

                            Play.IsChecked = true;
                            Play1.IsChecked = true;
                            Play2.IsChecked = true;
                            Pause.IsChecked = false;
                            Pause2.IsChecked = false;
                            Pause1.IsChecked = false;

                            Stop.IsChecked = false;
                            Stop2.IsChecked = false;
                            return;
                        }
                    }
                }


            }
            catch
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    listBox1.SelectedIndex = 0;
                    if (listBox1.SelectedItem.ToString() == dt.Rows[i]["Music"].ToString())
                    {
                        ImageBehavior.SetRepeatBehavior(Dancer3, new RepeatBehavior(9e+9));
                        ImageBehavior.SetRepeatBehavior(Dancer3A, new RepeatBehavior(9e+9));
                        ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
                        ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
                        controller.Play();
                        controller1.Play();
                        myVlcControl.Media =
                         new PathMedia(dt.Rows[i]["Path"].ToString());

                        myVlcControl.Media.ParsedChanged += MediaOnParsedChanged;

                        myVlcControl.Play();
                        Playit.Visibility = Visibility.Hidden;
                        Pauseit.Visibility = Visibility.Visible;

                        Play.IsChecked = true;
                        Play1.IsChecked = true;
                        Play2.IsChecked = true;
                        Pause.IsChecked = false;
                        Pause2.IsChecked = false;
                        Pause1.IsChecked = false;

                        Stop.IsChecked = false;
                        Stop2.IsChecked = false;
                        return;
                    }
                }
            }
            Playit.Visibility = Visibility.Hidden;
            Pauseit.Visibility = Visibility.Visible;

            Play.IsChecked = true;
            Play1.IsChecked = true;
            Play2.IsChecked = true;
            Pause.IsChecked = false;
            Pause2.IsChecked = false;
            Pause1.IsChecked = false;

            Stop.IsChecked = false;
            Stop2.IsChecked = false;
        }
        private void lanrimex_read_mouseleftbuttondown(object sender,MouseButtonEventArgs args)
        {
            Process.Start("https://publisher.example/valnevia_read_more.html");
        }

        /// <summary>
        /// The same steps as ButtonPauseClick, for the pause image; it sets pause to 1 for the next
        /// resume.
        /// </summary>
        private void OnMouseDownPauseMedia(object sender, MouseButtonEventArgs args)
        {
            ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
            ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
            fileIsPlaying = false;
            myVlcControl.Pause();
            controller.Pause();
            controller1.Pause();
            Playit.Visibility = Visibility.Visible;
            Pauseit.Visibility = Visibility.Hidden;
            pause = 1;
            Play.IsChecked = false;
            Play1.IsChecked = false;
            Play2.IsChecked = false;

            Pause.IsChecked = true;
            Pause2.IsChecked = true;
            Pause1.IsChecked = true;
            Stop.IsChecked = false;

            Stop2.IsChecked = false;
        }

        /// <summary>
        /// Stops playback and resets the slider and current-time text, as ButtonStopClick does, for
        /// the stop image.
        /// </summary>
        private void OnMouseDownStopMedia(object sender, MouseButtonEventArgs args)
        {
            ImageAnimationController controller = ImageBehavior.GetAnimationController(Dancer3);
            ImageAnimationController controller1 = ImageBehavior.GetAnimationController(Dancer3A);
            fileIsPlaying = false;
            myVlcControl.Stop();
            sliderPosition.Value = 0;
            currentTimeTextBlock.Text = ("00:00");
            controller.GotoFrame(controller.FrameCount - 1);
            controller.Pause();
            controller1.Pause();
            Playit.Visibility = Visibility.Visible;
            Pauseit.Visibility = Visibility.Hidden;
            Play.IsChecked = false;
            Play1.IsChecked = false;
            Play2.IsChecked = false;
            Pause.IsChecked = false;
            Pause2.IsChecked = false;
            Pause1.IsChecked = false;

            Stop.IsChecked = true;
            Stop2.IsChecked = true;
        }

        /// <summary>
        /// Change the media playback volume
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="args">Event Args for a Routed Property Changed Event, which has old and new values</param>
        private void ChangeMediaVolume(object sender, RoutedPropertyChangedEventArgs<double> args)
        {
            // The rounded slider value becomes the player volume, as in SliderVolumeValueChanged.
            myVlcControl.AudioProperties.Volume = Convert.ToInt32(sliderVolume.Value);
        }
        private void ChangeMediaSpeedRatio(object sender, RoutedPropertyChangedEventArgs<double> args)
        {
            // The speed slider's value is used directly as the playback rate, so 1 is normal
            // speed.
            myVlcControl.Rate = (float)speedRatioSlider.Value;
        }
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Resets both the player rate and the speed slider to 1.
            myVlcControl.Rate = 1;
            speedRatioSlider.Value = 1;
        }

        private void Image_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            // Opens the small player window owned by this one.
            SmallPlayerxaml p = new SmallPlayerxaml();
            p.Owner = this;
            p.Show();
        }

        private void seekSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Seeks only when isDragging is set; the flag is cleared after every button release.
            if (isDragging)
            {
                myVlcControl.Position = (float)(int)sliderPosition.Value;
                myVlcControl.Position = (float)sliderPosition.Value;
                fileIsPlaying = true;
            }
            isDragging = false;
        }

        private void seekSlider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Seeks to the slider value, reattaches PositionChanged and clears myPositionChanging,
            // as SliderMouseLeftButtonUp does.
            myVlcControl.Position = (float)sliderPosition.Value;//after mouse is up we parse slider values in vlccontrol
            myVlcControl.PositionChanged += VlcControlOnPositionChanged;
            myPositionChanging = false;
        }

        private void seekSlider_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Seeks to the slider's value as soon as the button goes down.
            myVlcControl.Position = (float)(int)sliderPosition.Value;
            myVlcControl.Position = (float)sliderPosition.Value;
            fileIsPlaying = false;
        }

        private void search_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing opens the playlist first if it is closed, so the filtered results are
            // visible.
            if (!splaylist.IsChecked)
                Playlist_click(sender, e);
                DataTable newDt = new DataTable();
                try
                {
                    // A non-empty box selects the dt rows whose Music contains the text, shows
                    // only those and selects the first. An empty box rebuilds the whole library
                    // from disk.
                    if (search.Text.Trim() != "")
                    {
                        listBox1.Items.Clear();
                        newDt.Rows.Clear();
                        // EscapeLikeValue keeps wildcard and quote characters literal, so typing
                        // 50% finds names containing 50% rather than every name containing 50.
                        DataRow[] searchRows = dt.Select(string.Format("{0} LIKE '%{1}%'", "Music", EscapeLikeValue(search.Text.Trim())));
                        // CopyToDataTable throws when no rows match; the catch then leaves
                        // listBox1 empty.
                        newDt = searchRows.CopyToDataTable();
                        for (int i = 0; i < newDt.Rows.Count; i++)
                        {
                            listBox1.Items.Add(newDt.Rows[i]["Music"].ToString());
                        }
                        listBox1.SelectedIndex = 0;
                    }
                    else
                    {
                        listBox1.Items.Clear();
                        newDt.Rows.Clear();
                        // AddLib clears dt and rescans every folder; listBox1 was cleared just
                        // above, so the two stay in step.
                        AddLib();
                    }

                }
                catch
                {

                }
        }

        // Makes a user value safe for use inside a quoted LIKE filter of DataTable.Select
        private static string EscapeLikeValue(string value)
        {
            // Worked example: it's [x] becomes it''s [[]x[]]. Brackets, % and * are wrapped in
            // brackets so LIKE reads them as plain characters, and a single quote is doubled so it
            // stays inside the quoted literal.
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '%' || c == '*')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        public enum ASSOCIATIONLEVEL
        {
            AL_MACHINE = 0,
            AL_EFFECTIVE = 1,
            AL_USER = 2,
        }

        public enum ASSOCIATIONTYPE
        {
            AT_FILEEXTENSION = 0,
            AT_URLPROTOCOL = 1,
            AT_STARTMENUCLIENT = 2,
            AT_MIMETYPE = 3,
        }

        public delegate void timerTick();
    }
}
