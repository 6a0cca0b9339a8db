// Stand-in for Internet Explorer's cookie store, which its browser controls share with wininet's
// InternetGetCookieEx: a file for this program run, /tmp/iecookies-<pid> (like Internet
// Explorer's session cookies it ends with the run), one cookie a line as "domain<TAB>name=value",
// the domain without its leading dot. The browser stand-ins keep the cookies their pages set in it
// and read it, as Internet Explorer does, through InternetGetCookieEx (cookies.c), which answers
// from it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace Stubs
{
    internal static class CookieStore
    {
        private static readonly string file = "/tmp/iecookies-" + Process.GetCurrentProcess().Id;

        static CookieStore()
        {
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Clear();
        }

        /// <summary>Empties the store, and with it one that a run under the same process id left.</summary>
        public static void Clear()
        {
            File.Delete(file);
        }

        [DllImport("libwininet.so")]
        private static extern bool InternetGetCookieEx(string url, string name, StringBuilder data, ref uint size, int flags, IntPtr reserved);

        /// <summary>The cookies for the URL's host as "name=value; …", or "" when it has none.</summary>
        public static string For(string url)
        {
            uint size = 8192;
            var data = new StringBuilder((int)size);
            return InternetGetCookieEx(url, null, data, ref size, 0, IntPtr.Zero) ? data.ToString() : "";
        }

        /// <summary>Keeps the cookies that the Set-Cookie headers of a response from url set, each in place of its namesake.</summary>
        public static void Keep(Uri url, WebHeaderCollection headers)
        {
            string[] setCookies = headers.GetValues("Set-Cookie");
            if (setCookies == null)
            {
                return;
            }
            lock (file)
            {
                var lines = File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
                foreach (string setCookie in setCookies)
                {
                    string[] parts = setCookie.Split(';');
                    string domain = url.Host;
                    foreach (string attribute in parts.Skip(1).Select(a => a.Trim()))
                    {
                        if (attribute.StartsWith("domain=", StringComparison.OrdinalIgnoreCase))
                        {
                            domain = attribute.Substring(7).TrimStart('.');
                        }
                    }
                    string pair = parts[0].Trim();
                    lines.RemoveAll(line => line.StartsWith(domain + "\t" + pair.Split('=')[0] + "="));
                    lines.Add(domain + "\t" + pair);
                }
                File.WriteAllLines(file, lines);
            }
        }
    }
}
