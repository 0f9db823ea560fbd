/*
 * Hosts an embedded Chromium browser in a borderless WPF window whose top bar and mouse cursor
 * hide themselves when idle. Three dispatcher timers on the UI thread share this state. A 10 ms
 * poll reads the pointer position and the Left Ctrl key, opening the 35-pixel top bar and
 * restarting the 2 s hide timer while the pointer is over the bar or Ctrl is held. The 1 s cursor
 * timer hides the cursor when the pointer has not moved between ticks, and mouse movement over the
 * browser shows it again. Button handlers resize, fade, reload or navigate the window and browser.
 */
using System;
using System.Linq;
using System.Windows;
using CefSharp;
using CefSharp.Wpf;
using System.Windows.Input;
using System.Windows.Shell;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace BorderlessBrowser
{
    public partial class MainWindow : Window
    {
        ChromiumWebBrowser webview;
        string HomeURL = "https://www.netflix.com";
        string ListURL = "https://www.netflix.com/browse/my-list";

        /// <summary>
        /// Last watch-page URL that triggered a reload; it starts empty, so the first watch page
        /// loaded always differs from it.
        /// </summary>
        string szLastUrl = "";

        DispatcherTimer timerHideTitleBar;
        DispatcherTimer timerMouseHide;

        bool bHasFocus = true;
        /// <summary>
        /// Opacity in tenths, where 10 is fully opaque; Change_Opacity steps it 10, 8, 6, 4, 2 and
        /// back to 10.
        /// </summary>
        int wndOpacity = 10;

        /// <summary>
        /// Screen position of the cursor at the previous cursor-timer tick, used to detect an idle
        /// pointer.
        /// </summary>
        System.Drawing.Point mouseLastPos;
        /// <summary>
        /// Guards Cursor.Hide and Cursor.Show so each is called only when the shown state actually
        /// changes.
        /// </summary>
        bool bCursorShown = true;

        // Konstruktor
        public MainWindow()
        {
            InitializeComponent();

            // WindowChrome setup
            WindowChrome chrome = new WindowChrome();
            WindowChrome.SetWindowChrome(this, chrome);
            // With a caption height of 0 there is no draggable caption strip, so dragging goes
            // through Window_Drag.
            chrome.CaptionHeight = 0;

            // Fokusz vagy " fokusz" a topbar-ra
            timerHideTitleBar = new DispatcherTimer();
            timerHideTitleBar.Interval = TimeSpan.FromSeconds(2);
            timerHideTitleBar.Tick += new EventHandler(timerHideTitleBar_Tick);
            // Started at once, so the top bar collapses two seconds after launch unless the poll
            // keeps restarting this timer.
            timerHideTitleBar.Start();

            DispatcherTimer timerUpdateInputsTimer = new DispatcherTimer();
            // Polls every 10 ms because the pointer position and Ctrl state are read directly
            // rather than taken from events.
            timerUpdateInputsTimer.Interval = TimeSpan.FromMilliseconds(10);
            timerUpdateInputsTimer.Tick += new EventHandler(timerUpdateInputs_Tick);
            timerUpdateInputsTimer.Start();

            // Egér timer
            timerMouseHide = new DispatcherTimer();
            timerMouseHide.Interval = TimeSpan.FromSeconds(1);
            timerMouseHide.Tick += new EventHandler(timerMouseHide_Tick);
            timerMouseHide.Start();

            // CefSharp init
            CefSharp.Cef.Initialize();
            // Cookies are kept under the user's roaming application data folder, and the true flag
            // keeps session cookies as well.
            CefSharp.Cef.SetCookiePath(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\MiniFlix", true);

            webview = new ChromiumWebBrowser();
            webview.LoadError += webview_LoadError;
            webview.FrameLoadEnd += webview_FrameLoadEnd;
            webview.PreviewMouseMove += new MouseEventHandler(webview_PreviewMouseMove);
            // The browser starts on the list address; HomeURL is loaded only by Home_Click.
            webview.Address = ListURL;

            MainGrid.Children.Add(webview);

            // If the window's position lies outside the primary screen, for example Left = -500,
            // it is moved to the top-left corner and given its minimum size.
            if (Top < 0 || Top > SystemParameters.PrimaryScreenHeight || Left < 0 || Left > SystemParameters.PrimaryScreenWidth)
            {
                Top = 0;
                Left = 0;
                Width = MinWidth;
                Height = MinHeight;
            }
        }

        /// <summary>
        /// Reloads once for each new watch-page URL. The first load of a URL containing /watch/
        /// calls Reload and records the URL, so the reload's own FrameLoadEnd sees an equal URL and
        /// stops there. Returning to an earlier watch URL after visiting a different one reloads
        /// again.
        /// </summary>
        private void webview_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if(e.Url.Contains("/watch/"))
            { 
                if (e.Url.CompareTo(szLastUrl) != 0)
                {
                    webview.Reload();
                    szLastUrl = e.Url;
                }
            }
        }

        // Egér timer esemény
        private void timerMouseHide_Tick(object sender, EventArgs e)
        {
            // Equal positions on two ticks one second apart mean the pointer is idle, so the
            // cursor is hidden.
            if (mouseLastPos == System.Windows.Forms.Cursor.Position)
            {
                if (bCursorShown)
                {
                    System.Windows.Forms.Cursor.Hide();
                    bCursorShown = false;
                }
            }

            // The position is recorded on every tick, so idleness is measured from the previous
            // tick rather than from the last mouse event.
            mouseLastPos = System.Windows.Forms.Cursor.Position;
        }

        // Egérmozgás esemény
        private void webview_PreviewMouseMove(object sender, EventArgs e)
        {
            if(mouseLastPos != System.Windows.Forms.Cursor.Position)
            { 
                if(!bCursorShown)
                {
                    System.Windows.Forms.Cursor.Show();
                    timerMouseHide.Stop();
                    // Stopping and then starting the timer restarts its interval, so the next idle
                    // check is a full second away.
                    timerMouseHide.Start();
                    bCursorShown = true;
                }
            }
        }

        // Timer esemény
        private void timerUpdateInputs_Tick(object sender, EventArgs e)
        {
            // Ablakfókusz ellenőrzése
            Point pos = Mouse.GetPosition(wwnd);
            // A height of 35 means the bar is open; while the pointer stays in the window's top 35
            // pixels, the hide timer is restarted, which keeps the bar open.
            if (TopBar.Height == 35 && pos.X >= 0 && pos.X <= this.Width && pos.Y >= 0 && pos.Y <= 35)
            {
                timerHideTitleBar.Stop();
                timerHideTitleBar.Start();
            }

            // LeftCtrl állapot (ablak összecsukás) ellenőrzése
            if (pos.X >= 0 && pos.X <= this.Width && pos.Y >= 0 && pos.Y <= this.Height) { bHasFocus = true; } else { bHasFocus = false; }
            // Ctrl only counts while the pointer is inside the window bounds; holding it opens the
            // bar, shows the cursor and restarts both timers on every 10 ms tick.
            if (bHasFocus && Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                if (TopBar.Height == 0) { TopBar.Height = 35; }
                if(!bCursorShown)
                {
                    System.Windows.Forms.Cursor.Show();
                    timerMouseHide.Stop();
                    timerMouseHide.Start();
                    bCursorShown = true;
                }
                timerHideTitleBar.Stop();
                timerHideTitleBar.Start();
            }
        }

        // Timer esemény
        private void timerHideTitleBar_Tick(object sender, EventArgs e)
        {
            // Collapses the bar two seconds after the last restart of this timer.
            TopBar.Height = 0;
        }

        // Oldal betöltési hiba esemény
        void webview_LoadError(object sender, LoadErrorEventArgs e)
        {
        }

        // Gombok

        private void Ratio_Resize(object sender, RoutedEventArgs e) 
        {
            // Derives the width from the height using a fixed factor, so a height of 450 gives a
            // width of 800; the height is left unchanged.
            Width = Height * 1.777777777777778;
        }

        private void Auto_Resize(object sender, RoutedEventArgs e)
        {
            Width = MinWidth;
            Height = MinHeight;
        }

        private void Change_Opacity(object sender, RoutedEventArgs e)
        {
            // Each click lowers the opacity by two tenths, from 1.0 to 0.8, 0.6, 0.4 and 0.2. Any
            // other value, including 2, wraps back to fully opaque.
            switch (wndOpacity)
            {
                case 10: { wndOpacity = 8; wwnd.Opacity = ((double)wndOpacity / 10); break; }
                case 8: { wndOpacity = 6; wwnd.Opacity = ((double)wndOpacity / 10); break; }
                case 6: { wndOpacity = 4; wwnd.Opacity = ((double)wndOpacity / 10); break; }
                case 4: { wndOpacity = 2; wwnd.Opacity = ((double)wndOpacity / 10); break; }
                default: { wndOpacity = 10; wwnd.Opacity = ((double)wndOpacity / 10); break; }
            }
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Application.Current.Shutdown();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        private void Maximize_Click(object sender, RoutedEventArgs e)
        {
            // Toggles only between Normal and Maximized, so a minimized window is left as it is.
            if (WindowState.Equals(WindowState.Normal))
            {
                WindowState = WindowState.Maximized;
            }
            else if (WindowState.Maximized.Equals(WindowState))
            {
                WindowState = WindowState.Normal;
            }
        }

        // Változásra indított esemény
        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (WindowState == WindowState.Maximized)
            {
                // The caption text is set here rather than in the click handler, so any change of
                // window state updates it.
                MaximizeButtonTextBlock.Text = "2";
            }
            else if (WindowState.Normal.Equals(WindowState))
            {
                MaximizeButtonTextBlock.Text = "1";
            }
        }

        private void Minimize_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void Window_Drag(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button to be down, so presses of other buttons are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            bool ignoreCache = false;

            // Holding Left Shift while clicking forces a reload that bypasses the cache.
            if (Keyboard.IsKeyDown(Key.LeftShift))
            {
                ignoreCache = true;
            }

            webview.WebBrowser.Reload(ignoreCache);
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            // Owner ties the About window to this one, and Show opens it without blocking this
            // window.
            About aboutwnd = new About()
            {
                Owner = this
            };

            aboutwnd.Show();
        }


        private void Home_Click(object sender, RoutedEventArgs e)
        {
            // Setting Address navigates the browser to the home address.
            webview.Address = HomeURL;
        }
    }
}
