// Stand-in for the CefSharp browser control (package CefSharp.Wpf), which no registry here serves.
// It renders no page: it shows the address it was given and reports each load as finished.
using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace CefSharp
{
    public static class Cef
    {
        /// <summary>
        /// Empty here; in CefSharp this starts the browser engine.
        /// </summary>
        public static void Initialize()
        {
        }

        public static void SetCookiePath(string path, bool persistSessionCookies)
        {
        }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
    }

    public class LoadErrorEventArgs : EventArgs
    {
    }
}

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : ContentControl
    {
        string address;

        // No load fails, as none is made: nothing is kept, nothing is raised
        public event EventHandler<LoadErrorEventArgs> LoadError { add { } remove { } }
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public string Address
        {
            get { return address; }
            set
            {
                address = value;
                Content = new TextBlock { Text = value, Foreground = System.Windows.Media.Brushes.White };
                Load();
            }
        }

        public ChromiumWebBrowser WebBrowser
        {
            get { return this; }
        }

        public void Reload()
        {
            Reload(false);
        }

        /// <summary>
        /// ignoreCache is dropped here, unlike CefSharp.
        /// </summary>
        public void Reload(bool ignoreCache)
        {
            Load();
        }

        // A load ends later, on the dispatcher, never inside the call that starts it
        void Load()
        {
            string url = address;
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                EventHandler<FrameLoadEndEventArgs> handler = FrameLoadEnd;
                if (handler != null)
                {
                    handler(this, new FrameLoadEndEventArgs(url));
                }
            }));
        }
    }
}
