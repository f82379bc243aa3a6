// Stand-in for NCBI's E-utilities server, which can't be reached here. It serves esearch.fcgi and
// efetch.fcgi from a data file of PubMed records (PubmedArticleSet XML; pubmed.xml beside it by
// default) on the prefix it is given.
//   EUtilsServer.exe [data file] [prefix]      default prefix http://127.0.0.1:80/entrez/eutils/
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace EUtilsServer
{
    /// <summary>
    /// Serves esearch.fcgi and efetch.fcgi over HttpListener from PubMed record elements loaded
    /// once at construction. One background thread answers one request at a time, and every reply
    /// is UTF-8 XML with keep-alive off. Unlike NCBI's E-utilities, a term is only clauses joined
    /// by " AND ", and each clause is matched by a few field tags or by words in the title and
    /// abstract.
    /// </summary>
    public class EUtilsServer
    {
        public const string DefaultPrefix = "http://127.0.0.1:80/entrez/eutils/";

        private readonly HttpListener listener = new HttpListener();
        private readonly List<XElement> records;

        public EUtilsServer(string prefix, string dataFile)
        {
            listener.Prefixes.Add(prefix);
            records = XDocument.Load(dataFile).Root.Elements().ToList();
        }

        public static void Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pubmed.xml");
            string prefix = args.Length > 1 ? args[1] : DefaultPrefix;
            new EUtilsServer(prefix, dataFile).Start();
            Console.WriteLine("E-utilities stand-in listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                    // The client went away before its answer was written.
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            using (HttpListenerResponse response = context.Response)
            {
                string body;
                try
                {
                    ILookup<string, string> query = ParseQuery(context.Request.RawUrl);
                    string path = context.Request.Url.AbsolutePath;
                    if (path.EndsWith("/esearch.fcgi"))
                    {
                        body = ESearch(query);
                    }
                    else if (path.EndsWith("/efetch.fcgi"))
                    {
                        body = EFetch(query);
                    }
                    else
                    {
                        response.StatusCode = 404;
                        body = "Not found: " + path;
                    }
                }
                catch (Exception ex)
                {
                    response.StatusCode = 500;
                    body = ex.ToString();
                }
                byte[] bytes = new UTF8Encoding(false).GetBytes(body);
                // One request a connection, so no client reuses a connection being closed.
                response.KeepAlive = false;
                response.ContentType = "text/xml; charset=UTF-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Query values URL-decoded with "+" as space; a name may occur more than once.
        /// </summary>
        private static ILookup<string, string> ParseQuery(string rawUrl)
        {
            int start = rawUrl.IndexOf('?');
            string[] pairs = start < 0 ? new string[0] : rawUrl.Substring(start + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
            return pairs.Select(pair => pair.Split(new[] { '=' }, 2))
                        .ToLookup(pair => pair[0], pair => pair.Length > 1 ? Uri.UnescapeDataString(pair[1].Replace('+', ' ')) : "");
        }

        private static int IntValue(ILookup<string, string> query, string name, int defaultValue)
        {
            int value;
            return int.TryParse(query[name].FirstOrDefault(), out value) ? value : defaultValue;
        }

        private string ESearch(ILookup<string, string> query)
        {
            // Unlike PubMed, only an uppercase " AND " splits clauses, and OR, NOT and parentheses
            // are not parsed, so "a OR b" becomes one untagged clause that needs the words a, OR
            // and b.
            string[] clauses = (query["term"].FirstOrDefault() ?? "").Split(new[] { " AND " }, StringSplitOptions.RemoveEmptyEntries);
            List<string> ids = records.Where(record => clauses.All(clause => Matches(record, clause.Trim()))).Select(Pmid).ToList();
            int retmax = IntValue(query, "retmax", 20);
            int retstart = IntValue(query, "retstart", 0);
            string[] slice = ids.Skip(retstart).Take(retmax).ToArray();
            // Unlike the real esearch result, this has no QueryTranslation or TranslationSet, only
            // these four elements.
            XElement result = new XElement("eSearchResult",
                new XElement("Count", ids.Count),
                new XElement("RetMax", slice.Length),
                new XElement("RetStart", retstart),
                new XElement("IdList", slice.Select(id => new XElement("Id", id))));
            return "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>\n" +
                   "<!DOCTYPE eSearchResult PUBLIC \"-//NLM//DTD esearch 20060628//EN\" \"https://eutils.ncbi.nlm.nih.gov/eutils/dtd/20060628/esearch.dtd\">\n" +
                   result.ToString();
        }

        private string EFetch(ILookup<string, string> query)
        {
            IEnumerable<string> ids = query["id"].SelectMany(value => value.Split(',')).Select(id => id.Trim()).Where(id => id.Length > 0);
            XElement result = new XElement("PubmedArticleSet",
                ids.Select(id => records.FirstOrDefault(record => Pmid(record) == id)).Where(record => record != null));
            return "<?xml version=\"1.0\" ?>\n" +
                   "<!DOCTYPE PubmedArticleSet PUBLIC \"-//NLM//DTD PubMedArticle, 1st January 2025//EN\" \"https://dtd.nlm.nih.gov/ncbi/pubmed/out/pubmed_250101.dtd\">\n" +
                   result.ToString();
        }

        private static string Pmid(XElement record)
        {
            return record.Descendants("PMID").First().Value;
        }

        private static IEnumerable<string> Values(XElement record, params string[] names)
        {
            return record.Descendants().Where(element => names.Contains(element.Name.LocalName)).Select(element => element.Value);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// An author is "LastName Initials", "LastName ForeName" or a CollectiveName.
        /// </summary>
        private static bool AuthorMatches(XElement author, string value)
        {
            string last = (string)author.Element("LastName");
            string[] names = { last + " " + (string)author.Element("Initials"), last + " " + (string)author.Element("ForeName"), (string)author.Element("CollectiveName") ?? "" };
            return names.Any(name => name.StartsWith(value, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A clause is "value[tag]", or words that must all occur in the title or abstract.
        /// </summary>
        private static bool Matches(XElement record, string clause)
        {
            Match tagged = Regex.Match(clause, @"^(.*)\[(\w+)\]$");
            if (!tagged.Success)
            {
                // PubMed maps an untagged term across all fields, but here its words are only
                // looked for as substrings of titles and abstracts.
                string text = string.Join(" ", Values(record, "ArticleTitle", "BookTitle", "AbstractText"));
                return clause.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).All(word => text.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0);
            }
            string value = tagged.Groups[1].Value.Trim();
            List<XElement> authors = record.Descendants("Author").ToList();
            switch (tagged.Groups[2].Value.ToLowerInvariant())
            {
                case "ta":
                    return Values(record, "Title", "ISOAbbreviation").Any(title => Same(title, value));
                case "pdat":
                    return Values(record, "PubDate").Take(1).Any(date => date.StartsWith(value));
                case "vi":
                    return Values(record, "Volume").Any(volume => Same(volume, value));
                case "ip":
                    return Values(record, "Issue").Any(issue => Same(issue, value));
                case "au":
                    return authors.Any(author => AuthorMatches(author, value));
                case "1au":
                    return authors.Take(1).Any(author => AuthorMatches(author, value));
                case "lastau":
                    return authors.Skip(authors.Count - 1).Any(author => AuthorMatches(author, value));
                case "la":
                    // Records hold MARC codes ("eng"); a language name matches the code it begins with.
                    return Values(record, "Language").Any(code => value.StartsWith(code, StringComparison.OrdinalIgnoreCase));
                // A tag not listed here matches nothing, while PubMed accepts many more field
                // tags.
                default:
                    return false;
            }
        }
    }
}
