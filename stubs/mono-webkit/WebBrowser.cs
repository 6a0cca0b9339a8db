// Stand-in for the engine behind System.Windows.Forms.WebBrowser (a renderer, not rebuilt here).
// Mono's WebBrowser loads the assembly mono-webkit and creates Mono.WebKit.WebBrowser when
// MONO_BROWSER_ENGINE=webkit is set. This one draws nothing and runs no script: a navigation
// loads the page through http_proxy with the cookie store's cookies for its host (stubs/wininet),
// keeps the cookies that the page sets in the store, and raises the load events, so that the
// control raises Navigating, Navigated and DocumentCompleted. Its document answers Cookie, Url
// and Body (OuterHTML, InnerText). Text handed to the control (DocumentText) completes nothing.
// The members that the program never reaches throw NotSupportedException.
using System;
using System.IO;
using System.Net;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        private readonly Loader loader;
        private Document document;

        public WebBrowser()
        {
            loader = new Loader(this);
        }

        public bool Load(IntPtr handle, int width, int height) { return true; }
        public void Shutdown() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public bool Initialized { get { return true; } }
        public IDocument Document { get { return document; } }
        public INavigation Navigation { get { return loader; } }
        public bool Offline { get { return false; } set { throw new NotSupportedException(); } }
        public IWindow Window { get { throw new NotSupportedException(); } }
        public void ExecuteScript(string script) { throw new NotSupportedException(); }
        public void Render(byte[] data) { throw new NotSupportedException(); }
        public void Render(string html) { throw new NotSupportedException(); }
        public void Render(string html, string uri, string contentType) { throw new NotSupportedException(); }

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;

        /// <summary>Loads the page at url and raises the load events, unless LoadStarted cancels.</summary>
        private void Open(string url)
        {
            var started = new LoadStartedEventArgs(url, "");
            LoadStarted?.Invoke(this, started);
            if (started.Cancel)
            {
                return;
            }
            var request = (HttpWebRequest)WebRequest.Create(url);
            string cookies = Stubs.CookieStore.For(url);
            if (cookies != "")
            {
                request.Headers["Cookie"] = cookies;
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // An error status still shows its page.
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                Stubs.CookieStore.Keep(response.ResponseUri, response.Headers);
                document = new Document(response.ResponseUri.ToString(), reader.ReadToEnd());
            }
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(document.Url));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(document.Url));
        }

        private class Loader : INavigation
        {
            private readonly WebBrowser browser;

            public Loader(WebBrowser browser)
            {
                this.browser = browser;
            }

            public void Go(string url) { browser.Open(url); }
            public void Go(string url, LoadFlags flags) { browser.Open(url); }
            public void Go(int index) { throw new NotSupportedException(); }
            public void Go(int index, bool relative) { throw new NotSupportedException(); }
            public bool Back() { throw new NotSupportedException(); }
            public bool Forward() { throw new NotSupportedException(); }
            public void Home() { throw new NotSupportedException(); }
            public void Reload() { Reload(ReloadOption.None); }

            /// <summary>Loads the current page again; with none loaded yet (the control's Refresh when it is shown or hidden), nothing.</summary>
            public void Reload(ReloadOption option)
            {
                if (browser.document != null)
                {
                    browser.Open(browser.document.Url);
                }
            }

            public void Stop() { }
            public bool CanGoBack { get { return false; } }
            public bool CanGoForward { get { return false; } }
            public int HistoryCount { get { throw new NotSupportedException(); } }
        }
    }
}
