// Stand-in for the CefSharp browser library (namespace CefSharp): the browser engine is a renderer and is not
// rebuilt here. Cef keeps the initialised state and the settings it was given; the browsers load nothing.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CefSharp
{
    /// <summary>
    /// Initialised state of the engine: read as a bool? (HasValue, Value, GetValueOrDefault) and as a bool.
    /// No value until Initialize or Shutdown has run.
    /// </summary>
    public struct CefInitState
    {
        private readonly bool? stan;
        internal CefInitState(bool? stan) { this.stan = stan; }
        public bool HasValue => stan.HasValue;
        public bool Value => stan.Value;
        public bool GetValueOrDefault() => stan.GetValueOrDefault();
        public static implicit operator bool(CefInitState s) => s.GetValueOrDefault();
    }

    public static class Cef
    {
        private static bool? zainicjowany;

        public static CefInitState IsInitialized => new CefInitState(zainicjowany);

        public static bool Initialize(WinForms.CefSettings settings)
        {
            if (zainicjowany.HasValue)
                return false;
            if (!string.IsNullOrEmpty(settings.CachePath))
                Directory.CreateDirectory(settings.CachePath);
            zainicjowany = true;
            return true;
        }

        public static void Shutdown()
        {
            zainicjowany = false;
        }

        public static uint ColorSetARGB(int a, byte r, byte g, byte b)
        {
            return ((uint)a << 24) | ((uint)r << 16) | ((uint)g << 8) | b;
        }
    }

    public enum LogSeverity
    {
        Default = 0,
        Error = 4,
        Fatal = 5
    }

    /// <summary>Decides what a right click on a browser shows; true = handled, the browser shows nothing more.</summary>
    public interface IContextMenuHandler
    {
        bool RunContextMenu(Control browser, Point location);
    }

    public class ConsoleMessageEventArgs : EventArgs
    {
        public ConsoleMessageEventArgs(string message) { Message = message; }
        public string Message { get; }
    }

    public class LoadErrorEventArgs : EventArgs
    {
        public LoadErrorEventArgs(string failedUrl, string errorText) { FailedUrl = failedUrl; ErrorText = errorText; }
        public string FailedUrl { get; }
        public string ErrorText { get; }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(bool isLoading) { IsLoading = isLoading; }
        public bool IsLoading { get; }
    }
}
