/*
 * Opens Microsoft Store content through the Windows shell. One method opens a product page through
 * an ms-windows-store URI. The other starts an installed app by giving explorer its
 * shell:AppsFolder entry.
 */
using log4net;
using System;
using System.Diagnostics;

namespace unarchiverOne.Utility
{
    class AppLauncher
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AppLauncher));

        public static void LaunchUWPAppLandingPage(string productId, string campaignId)
        {
            using Process p = new Process();
            ProcessStartInfo pi = new ProcessStartInfo();
            pi.WindowStyle = ProcessWindowStyle.Hidden;

            // Both ids are URI-escaped and null becomes empty, so productId "a b" gives
            // productid=a%20b.
            string args = string.Format("ms-windows-store://pdp/?productid={0}&cid={1}",
                Uri.EscapeDataString(productId ?? string.Empty), Uri.EscapeDataString(campaignId ?? string.Empty));
            log.DebugFormat("AppLauncher.LaunchUWPAppLandingPage, args={0}", args);

            pi.FileName = args;
            pi.UseShellExecute = true;
            pi.CreateNoWindow = true;
            p.StartInfo = pi;
            p.Start();
        }

        public static void LaunchUWPApp(string productId)
        {
            using Process launchProcess = new Process();
            launchProcess.EnableRaisingEvents = false;
            launchProcess.StartInfo.UseShellExecute = true;
            launchProcess.StartInfo.FileName = "explorer";
            // productId goes in unescaped, so "X" gives shell:AppsFolder\X!App.
            launchProcess.StartInfo.Arguments = @"shell:AppsFolder\" + productId + "!App";
            launchProcess.Start();
        }
    }
}
