// Stand-in for Internet Explorer's cookie store, which its browser controls share with wininet's
// InternetGetCookieEx: a file for this program run, /tmp/iecookies-<pid> (like Internet
// Explorer's session cookies it ends with the run), one cookie a line as "domain<TAB>name=value",
// the domain without its leading dot. The browser stand-ins keep the cookies their pages set in it;
// cookies.c answers InternetGetCookieEx from it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;

namespace Stubs
{
    internal static class CookieStore
    {
        private static readonly string file = "/tmp/iecookies-" + Process.GetCurrentProcess().Id;

        static CookieStore()
        {
            AppDomain.CurrentDomain.ProcessExit += (s, e) => File.Delete(file);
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
