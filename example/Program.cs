// Stands for the host program, which can't be had here: it creates the applet's window, runs it,
// and hands it a host command given on the command line once the window is shown.
//   LVPubMedSearcherExample.exe ["keyword<TAB>journal<TAB>year<TAB>volume<TAB>issue<TAB>author<TAB>first<TAB>last"]
// EUTILS_BASE_URL (e.g. http://127.0.0.1) points the E-utilities addresses at another server.
using System;
using System.Windows.Forms;
using DalleTia.Interfaces;
using LVPubMedSearcherLib;

namespace LVPubMedSearcherExample
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            LVPubMedSearcherForm form = new LVPubMedSearcherForm();
            PointAt(form, Environment.GetEnvironmentVariable("EUTILS_BASE_URL"));
            if (args.Length > 0)
            {
                form.Shown += (sender, e) => ((IKoryaAppletInterface)form).SetCommandParam(0, args[0], "English to Japanese", "");
            }
            Application.Run(form);
        }

        /// <summary>
        /// Puts the E-utilities addresses on another base, keeping each one's path and query.
        /// </summary>
        public static void PointAt(LVPubMedSearcherForm form, string baseUrl)
        {
            if (!string.IsNullOrEmpty(baseUrl))
            {
                baseUrl = baseUrl.TrimEnd('/');
                form.searchURL = baseUrl + new Uri(form.searchURL).PathAndQuery;
                form.summaryURL = baseUrl + new Uri(form.summaryURL).PathAndQuery;
                form.EFetchURL = baseUrl + new Uri(form.EFetchURL).PathAndQuery;
            }
        }
    }
}
