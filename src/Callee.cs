/*
 * Lets script in the detail page, through window.external, open an ID's PubMed page with
 * Process.Start.
 */
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace LVPubMedSearcherLib
{
    [ComVisible(true)]
    public class Callee
    {
        public void invokeScriptOpenPubMed(string str)
        {
            string url = "https://pubmed.ncbi.nlm.nih.gov/" + str;
            Process.Start(url);
        }
    }
}
