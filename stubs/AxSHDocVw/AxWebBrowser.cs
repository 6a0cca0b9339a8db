// Stand-in for Internet Explorer's ActiveX browser control (a renderer, not rebuilt here).
// It keeps a history of URLs, raises the events the program listens to in the order the real
// control does, and paints the current URL. It fetches no page, except that a navigation with
// post data is sent to its site, and ends where the site redirects it; the cookies that the
// answer sets go into the cookie store (stubs/wininet).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using mshtml;
using SHDocVw;

namespace SHDocVw
{
    public enum CommandStateChangeConstants
    {
        CSC_UPDATECOMMANDS = -1,
        CSC_NAVIGATEFORWARD = 1,
        CSC_NAVIGATEBACK = 2
    }

    public enum tagREADYSTATE
    {
        READYSTATE_UNINITIALIZED = 0,
        READYSTATE_LOADING = 1,
        READYSTATE_LOADED = 2,
        READYSTATE_INTERACTIVE = 3,
        READYSTATE_COMPLETE = 4
    }
}

namespace mshtml
{
    public interface IHTMLElement2
    {
        int scrollTop { get; set; }
    }

    public class HTMLDocument
    {
        private class Element : IHTMLElement2
        {
            public int scrollTop { get; set; }
        }

        private readonly IHTMLElement2 element = new Element();

        public object documentElement
        {
            get { return element; }
        }
    }
}

namespace AxSHDocVw
{
    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object pDisp;
        public object uRL;
        public object flags;
        public object targetFrameName;
        public object postData;
        public object headers;
        public bool cancel;

        public DWebBrowserEvents2_BeforeNavigate2Event(object pDisp, object uRL, object flags, object targetFrameName, object postData, object headers, bool cancel)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
            this.flags = flags;
            this.targetFrameName = targetFrameName;
            this.postData = postData;
            this.headers = headers;
            this.cancel = cancel;
        }
    }

    public class DWebBrowserEvents2_NavigateComplete2Event
    {
        public object pDisp;
        public object uRL;

        public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object pDisp;
        public object uRL;

        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }

    public class DWebBrowserEvents2_StatusTextChangeEvent
    {
        public string text;

        public DWebBrowserEvents2_StatusTextChangeEvent(string text)
        {
            this.text = text;
        }
    }

    public class DWebBrowserEvents2_ProgressChangeEvent
    {
        public int progress;
        public int progressMax;

        public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax)
        {
            this.progress = progress;
            this.progressMax = progressMax;
        }
    }

    public class DWebBrowserEvents2_CommandStateChangeEvent
    {
        public int command;
        public bool enable;

        public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable)
        {
            this.command = command;
            this.enable = enable;
        }
    }

    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
    public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);
    public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);
    public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);

    public class AxWebBrowser : Control, ISupportInitialize
    {
        private readonly List<string> history = new List<string>();
        private int current = -1;
        private readonly HTMLDocument document = new HTMLDocument();

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
        public event DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
        public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;
        public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;

        /// <summary>Internet Explorer's session cookies begin empty with each program run, which creates one browser control.</summary>
        public AxWebBrowser()
        {
            Stubs.CookieStore.Clear();
        }

        public AxHost.State OcxState { get; set; }
        public bool Silent { get; set; }
        /// <summary>
        /// Always false, unlike the real control, which reports true while a navigation is under
        /// way.
        /// </summary>
        public bool Busy { get { return false; } }
        /// <summary>
        /// Always complete, whereas the real control passes through the loading states.
        /// </summary>
        public tagREADYSTATE ReadyState { get { return tagREADYSTATE.READYSTATE_COMPLETE; } }
        public object Document { get { return document; } }

        public string LocationURL
        {
            get { return current < 0 ? "" : history[current]; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Navigate(string URL)
        {
            object empty = "";
            object url = URL;
            Navigate2(ref url, ref empty, ref empty, ref empty, ref empty);
        }

        public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            var e = new DWebBrowserEvents2_BeforeNavigate2Event(this, URL, Flags, TargetFrameName, PostData, Headers, false);
            if (BeforeNavigate2 != null)
            {
                BeforeNavigate2(this, e);
            }
            if (e.cancel)
            {
                return;
            }
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(PostData is byte[] ? Post(URL.ToString(), (byte[])PostData, Headers as string) : URL.ToString());
            current = history.Count - 1;
            // These events fire synchronously, before Navigate2 returns; the real control raises
            // them later, as the page loads.
            Arrive();
        }

        /// <summary>
        /// Posts the data to the URL (through http_proxy, as every request of the program goes) and
        /// returns where the navigation ends: the Location of a redirect, else the URL itself.
        /// </summary>
        private static string Post(string url, byte[] data, string headers)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.AllowAutoRedirect = false;
                foreach (string header in (headers ?? "").Split('\r', '\n'))
                {
                    if (header.StartsWith("Content-Type:", StringComparison.OrdinalIgnoreCase))
                    {
                        request.ContentType = header.Substring(13).Trim();
                    }
                }
                using (var body = request.GetRequestStream())
                {
                    body.Write(data, 0, data.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    Stubs.CookieStore.Keep(new Uri(url), response.Headers);
                    string location = response.Headers["Location"];
                    int status = (int)response.StatusCode;
                    // Only one redirect is followed; the real control follows a chain of them.
                    return status >= 300 && status < 400 && location != null ? new Uri(new Uri(url), location).ToString() : url;
                }
            }
            catch (WebException)
            {
                return url;
            }
        }

        public void GoBack()
        {
            if (current > 0)
            {
                current--;
                Arrive();
            }
        }

        public void GoForward()
        {
            if (current < history.Count - 1)
            {
                current++;
                Arrive();
            }
        }

        /// <summary>
        /// Does nothing here; the real control halts a navigation in progress.
        /// </summary>
        public void Stop()
        {
        }

        private void Arrive()
        {
            string url = LocationURL;
            if (NavigateComplete2 != null)
            {
                NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(this, url));
            }
            if (StatusTextChange != null)
            {
                StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent("完了"));
            }
            if (ProgressChange != null)
            {
                ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(0, 100));
            }
            if (CommandStateChange != null)
            {
                CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent((int)CommandStateChangeConstants.CSC_NAVIGATEBACK, current > 0));
                CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent((int)CommandStateChangeConstants.CSC_NAVIGATEFORWARD, current < history.Count - 1));
            }
            if (DocumentComplete != null)
            {
                DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, url));
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(Color.White);
            e.Graphics.DrawString(LocationURL, Font, Brushes.Black, 8, 8);
        }
    }
}
