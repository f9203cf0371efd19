/*
 * Carries the settings for one update run: title, remote root, list file name, local directories,
 * fixup flag and proxy. It builds remote URIs relative to the root and picks the proxy, taking an
 * explicitly set one first and otherwise the application settings.
 */
using System;
using System.IO;
using System.Net;
using Dorvanex.ApplicationUpdater.Internal;

namespace Dorvanex.ApplicationUpdater
{
    public sealed class UpdateConfig
    {
        public readonly string AppTitle;
        public readonly Uri UpdateRoot;
        public readonly UpdateXmlFile UpdateXmlFile;

        internal readonly Directories Directories;

        public bool AllowFreshCopy;
        internal readonly bool FixupMode;
        public IWebProxy Proxy;

        public UpdateConfig(string appTitle, Uri updateRoot, string updateXmlFileName, string customRootPath = null)
        {
            AppTitle = appTitle;
            UpdateRoot = GetUpdateRoot(updateRoot);
            UpdateXmlFile = new UpdateXmlFile(updateXmlFileName);
            Directories = new Directories(customRootPath);
            // Fixup mode is decided once, by whether a marker file exists at construction time.
            FixupMode = File.Exists(Directories.GetLocalPath("Dorvanex.ApplicationUpdater.fixup"));
        }

        private static Uri GetUpdateRoot(Uri updateRoot)
        {
            if( ! updateRoot.ToString().EndsWith("/") )
                updateRoot = new Uri(updateRoot.OriginalString + "/");
            return updateRoot;
        }

        internal Uri GetRemotePath(string fileName)
        {
            return new Uri(UpdateRoot, fileName);
        }

        internal IWebProxy GetProxy()
        {
            // May return null when no proxy is set and no host is configured.
            return Proxy ?? BuildProxyFromConfig();
        }

        private static IWebProxy BuildProxyFromConfig()
        {
            string host = Config.Instance.ProxyHost;
            int port = Config.Instance.ProxyPort;
            if( ! string.IsNullOrEmpty(host) )
            {
                var proxy = new WebProxy
                            {
                                Address = new Uri("http://" + host + (port == 0 ? "" : ":" + port))
                            };
                string login = Config.Instance.ProxyLogin;
                string password = Config.Instance.ProxyPassword;
                // Credentials are attached only when a login is set; the password may be empty.
                if( !string.IsNullOrEmpty(login) )
                    proxy.Credentials = new NetworkCredential(login, password);
                return proxy;
            }

            return null;
        }
    }
}
