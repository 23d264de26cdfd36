// Stand-in for CefSharp.OffScreen.ChromiumWebBrowser (a headless browser): the engine is not rebuilt; the browser
// is ready at once and every address it is asked to load fails with LoadError.
using System;

namespace CefSharp.OffScreen
{
    public class ChromiumWebBrowser : IDisposable
    {
        public ChromiumWebBrowser(string address)
        {
            Address = address;
            IsBrowserInitialized = true;
        }

        public string Address { get; private set; }
        public bool IsBrowserInitialized { get; private set; }

        public event EventHandler<ConsoleMessageEventArgs> ConsoleMessage;
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        public event EventHandler<LoadErrorEventArgs> LoadError;

        public void Load(string url)
        {
            Address = url;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(true));
            LoadError?.Invoke(this, new LoadErrorEventArgs(url, "no browser engine"));
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(false));
        }

        public void Dispose()
        {
            IsBrowserInitialized = false;
        }
    }
}
