/*
 * Checks a remote XML manifest for a newer program version and downloads the update to a temporary
 * file. CheckEasyUpdate runs on a BackgroundWorker and reports progress. It returns 0 when no
 * newer version is found, 1 when one is, and 2 when the manifest cannot be loaded. Only a result
 * of 1 stores the new version label and download URL in static fields. NewVersion exposes that
 * label and Launch uses the URL, so the check must return 1 before Launch is called. Launch
 * downloads asynchronously and reports through the static events, and CancelDownload aborts that
 * download.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Xml;

namespace EasyGenerico
{
    class Updater
    {
        private static WebClient webClient = null;
        private static bool _isInteractive = false;
        private static string _newVersionLabel = "Unknown";
        private static string _newZipURL = "Unknown";

        public static event System.ComponentModel.AsyncCompletedEventHandler DownloadFileCompleted;
        public static event System.Net.DownloadProgressChangedEventHandler DownloadProgressChanged;
        public static string NewVersion { get { return _newVersionLabel; } }

        public static bool Interactive { get { return _isInteractive; } }
        /// <summary>
        /// Worker must have progress reporting enabled, since ReportProgress is called
        /// unconditionally.
        /// </summary>
        public static int CheckEasyUpdate(bool isinteractive, BackgroundWorker Worker)
        {
            Version ActualVersion = Assembly.GetExecutingAssembly().GetName().Version;
            _isInteractive = isinteractive;
            bool HostError = true;

            XmlDocument xDoc = new XmlDocument();

            Worker.ReportProgress(40, "controllo aggiornamenti...");
            try
            {
                xDoc.Load(Properties.Settings.Default.UpdateXmlUrl);
                HostError = false;
            }
            catch (Exception x)
            {
                Worker.ReportProgress(100, string.Format("Errore connessione [{0}]", x.Message));
                System.Threading.Thread.Sleep(1000);
            }

            if (!HostError)
            {
                Worker.ReportProgress(60, "controllo versione...");
                Version Ver = null;
                string DownloadPage = null;
                bool found = false;

                var xList = xDoc.GetElementsByTagName("update");
                // First format: an update element whose url and ver attributes are read; a missing
                // url skips the version check, so the result is 0.
                if (xList != null && xList[0] != null)
                {
                    XmlElement xUpdate = (xList[0] as XmlElement);
                    XmlAttribute xAtr = xUpdate.Attributes["url"];
                    if (xAtr != null)
                    {
                        DownloadPage = xAtr.Value;
                        xAtr = xUpdate.Attributes["ver"];
                        if (xAtr != null && xAtr.Value != null)
                        {
                            try
                            {
                                Ver = new Version(xAtr.Value);
                                found = ActualVersion.CompareTo(Ver) < 0;
                            }
                            catch (Exception x)
                            {
                                // An unparseable ver leaves Ver null, which yields result 0.
                                Console.WriteLine(x.Message);

                            }
                        }
                    }
                }
                else
                {
                    DownloadPage = xDoc.SelectSingleNode("/Easy_CEI_0_16/url").InnerText;
                    var sVer = xDoc.SelectSingleNode("/Easy_CEI_0_16/version").InnerText;
                    if (sVer != null && sVer.Length > 4)
                    {
                        int Major = 0, Minor = 0, Revision = 0, Build = 0;
                        int.TryParse(sVer.Substring(1, 1), out Major);
                        int.TryParse(sVer.Substring(2, 1), out Minor);
                        int.TryParse(sVer.Substring(3, 1), out Revision);
                        if (sVer.Length > 5)
                            int.TryParse(sVer.Substring(4, 2), out Build);
                        else
                            int.TryParse(sVer.Substring(4, 1), out Build);

                        Ver = new Version(Major, Minor, Revision, Build);
                        found = ActualVersion.CompareTo(Ver) < 0;
                    }
                }

                Worker.ReportProgress(100, "controllo effettuato.");
                System.Threading.Thread.Sleep(1000);
                // All three conditions must hold for result 1; anything else after a successful
                // load returns 0.
                if (Ver != null && found && DownloadPage != null)
                {
                    _newVersionLabel = Ver.ToString();
                    _newZipURL = DownloadPage;
                    return 1;
                }
                else
                    return 0;
            }
            else
                return 2;
        }

        public static bool Launch()
        {
            webClient = new WebClient();
            // Wrapping the static events snapshots their current subscribers, so handlers must be
            // attached before Launch is called.
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCompleted);
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChanged);

            webClient.DownloadFileAsync(new Uri(_newZipURL), ExeFileName());
            // Returns as soon as the download starts; completion or failure arrives through
            // DownloadFileCompleted.
            return true;
        }

        public static string ExeFileName()
        {
            // The download target is a fixed name in the user temp folder, so each download
            // overwrites the previous one.
            string Newfilename = Path.GetTempPath() + "easy_cei_0_16_update.exe";
            return Newfilename;
        }

        public static void CancelDownload()
        {
            webClient.CancelAsync();
        }

    }
}
