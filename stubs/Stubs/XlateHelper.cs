// Stand-in for the host maker's translation helper (the COM library LVXHELPERLib), which can't be
// had here. Machine translation is replaced by the small glossary beside this file (glossary.tsv:
// Japanese, English, part of speech): each glossary term is put in its other language and the rest
// of the text stays as it is. The applets it launches are separate host programs, so
// LaunchKoryaAppletEx only writes one line to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace LVXHELPERLib
{
    public interface XlateHelper
    {
        object GetPrefsNames(string languagePair);
        object GetUIPrefsNames2(string languagePair, object prefsNames);
        void SetEnginePairAndPrefs(string languagePair, string styleName);
        string SyncTranslate(string text);
        string SyncTranslateForWord(string word);
        string SyncGCTranslate(string fromLanguage, string toLanguage, string text);
        int LookupWords(string word, string matchTarget, string matchMode, string partOfSpeech, out object sourceTerms, out object targetTerms, out object partsOfSpeech);
        int IsGCTEngineAvailable();
        void LaunchKoryaAppletEx(string progId, int mode, string text, string languagePair, string styleName);
    }

    public class XlateHelperClass : XlateHelper
    {
        /// <summary>
        /// The online engine needs the user's own API registration; the stand-in finds it in this
        /// environment setting.
        /// </summary>
        public const string GCTRegistrationSetting = "XLATEHELPER_GCT_REGISTRATION";

        private static readonly string[][] Glossary = LoadGlossary();
        private static readonly Dictionary<string, string> StyleNames = new Dictionary<string, string>() { { "General", "一般" }, { "Medical", "医学" } };
        private bool toEnglish = false;

        private static string[][] LoadGlossary()
        {
            using (StreamReader reader = new StreamReader(typeof(XlateHelperClass).Assembly.GetManifestResourceStream("glossary.tsv")))
            {
                return reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(line => line.TrimEnd('\r').Split('\t')).ToArray();
            }
        }

        public object GetPrefsNames(string languagePair)
        {
            return StyleNames.Keys.ToArray();
        }

        public object GetUIPrefsNames2(string languagePair, object prefsNames)
        {
            return ((string[])prefsNames).Select(name => StyleNames[name]).ToArray();
        }

        /// <summary>
        /// Sets the direction for the calls that follow; the glossary has no styles.
        /// </summary>
        public void SetEnginePairAndPrefs(string languagePair, string styleName)
        {
            toEnglish = languagePair == "Japanese to English";
        }

        public string SyncTranslate(string text)
        {
            return Translate(text, toEnglish);
        }

        public string SyncTranslateForWord(string word)
        {
            return Translate(word, toEnglish);
        }

        public string SyncGCTranslate(string fromLanguage, string toLanguage, string text)
        {
            return Translate(text, fromLanguage == "ja");
        }

        /// <summary>
        /// Puts each glossary term in its other language, longest terms first; English terms match
        /// as whole words in any case. The first entry of a term gives its translation.
        /// </summary>
        private static string Translate(string text, bool toEnglish)
        {
            int from = toEnglish ? 0 : 1;
            Dictionary<string, string> terms = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string[] entry in Glossary.Where(entry => !terms.ContainsKey(entry[from])))
            {
                terms.Add(entry[from], entry[1 - from]);
            }
            string pattern = "(" + string.Join("|", terms.Keys.OrderByDescending(term => term.Length).Select(Regex.Escape)) + ")";
            if (toEnglish)
            {
                // Japanese has no spaces between words, so each English term gets its own.
                return Regex.Replace(Regex.Replace(text, pattern, m => " " + terms[m.Value] + " "), " {2,}", " ").Trim();
            }
            return Regex.Replace(text, @"\b" + pattern + @"\b", m => terms[m.Value], RegexOptions.IgnoreCase);
        }

        public int LookupWords(string word, string matchTarget, string matchMode, string partOfSpeech, out object sourceTerms, out object targetTerms, out object partsOfSpeech)
        {
            int from = toEnglish ? 0 : 1;
            string[][] hits = Glossary.Where(entry => string.Equals(entry[from], word, StringComparison.OrdinalIgnoreCase)).ToArray();
            sourceTerms = hits.Select(entry => entry[from]).ToArray();
            targetTerms = hits.Select(entry => entry[1 - from]).ToArray();
            partsOfSpeech = hits.Select(entry => entry[2]).ToArray();
            return hits.Length;
        }

        public int IsGCTEngineAvailable()
        {
            return string.IsNullOrEmpty(Environment.GetEnvironmentVariable(GCTRegistrationSetting)) ? 0 : 1;
        }

        public void LaunchKoryaAppletEx(string progId, int mode, string text, string languagePair, string styleName)
        {
            Console.WriteLine($"LaunchKoryaAppletEx {progId} mode={mode} pair={languagePair} style={styleName} text={text}");
        }
    }
}
