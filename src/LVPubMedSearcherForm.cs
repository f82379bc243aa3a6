/*
 * Searches PubMed through the NCBI E-utilities and shows the found articles, with
 * machine-translated titles and abstracts, in a grid and an embedded browser. A search (button,
 * Enter key or SetCommandParam) clears the grid and ResultInfo and calls OnSearch. OnSearch turns
 * a keyword that is not all single-byte into English with the COM helper, queues the modal
 * progress dialog, runs esearch on the UI thread to get up to 100 IDs and the total count, and
 * then starts a worker. The worker efetches one page of up to 10 articles, parses each with
 * Getsummary and appends rows through BeginInvoke. Selecting a row makes ShowDetail write
 * Detail.html and load it; save, print and the applet buttons act on curID. Paging state is
 * nSeparetorID (which 100-ID batch) and nStartIndex (offset 0 to 90 inside it), and fbStartSerch
 * and fbLooper coordinate the worker, the UI thread and the dialog.
 */
using LVPubMedSearcherLib.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Linq;
using mshtml;

namespace LVPubMedSearcherLib
{
    public partial class LVPubMedSearcherForm : System.Windows.Forms.Form, DalleTia.Interfaces.IKoryaAppletInterface
    {
        /// <summary>
        /// One record per PubMed ID in ResultInfo. AddSummaryResultGridView creates it with every
        /// field set to an empty string, and Getsummary or the failure path then fills it. The
        /// worker treats an empty TitleE as not yet fetched.
        /// </summary>
        public class ItemInfo
        {
            /// <summary>
            /// PubMed ID text taken from an esearch Id element; it is also the item's key in
            /// ResultInfo and the third grid column.
            /// </summary>
            public string ID;
            public string Author;	//著者情報
            public string Journal;	//雑誌情報
            public string Pubdate;	//出版年月
            public string TitleE;	//原文
            public string TitleJ;	//訳文
            public string AbstractTextE;	//要旨英文
            public string AbstractTextJ;	//要旨和訳文
            /// <summary>
            /// Non-empty only after Getsummary has run. ShowDetail HTML-encodes the abstract only
            /// when this is set, so the failure path, which leaves it empty, can store a clickable
            /// link as raw markup.
            /// </summary>
            public string Xml;	//XMLデータ
        }

        /// <summary>
        /// The constructor tries the 64-bit registry path first and falls back to this one. A value
        /// of 1 under fOnlineInfoName adds the online engine and its buttons.
        /// </summary>
        private const string fOnlineStatusRegistryKey = @"SOFTWARE\DalleTia_Corp\XMedicalV16\ProductInfo";
        private const string fOnlineStatusRegistryKey_64 = @"SOFTWARE\Wow6432Node\DalleTia_Corp\XMedicalV16\ProductInfo";
        private const string fOnlineInfoName = "Online";
        /// <summary>
        /// COM helper used for translation, dictionary lookup and launching the other applets. It
        /// is released in FormClosing.
        /// </summary>
        private LVXHELPERLib.XlateHelper fXlateHelper;
        /// <summary>
        /// Internal style names, kept parallel to m_uiStyles. TransStyle item i shows
        /// m_uiStyles[i], and selecting it stores m_styles[i] in fCurrentStyleName.
        /// </summary>
        private Array m_styles;
        private Array m_uiStyles;
        /// <summary>
        /// Set only the first time the online engine is chosen. While it is false, SyncTranslate
        /// returns an empty string for engine type 1.
        /// </summary>
        private bool IsOnlineAvailable = false;
        /// <summary>
        /// 0 selects the offline helper engine and 1 the online one; it is set by SelectEngineType.
        /// </summary>
        private int iEngineType = 0;
        /// <summary>
        /// Index of the WheretoTrans choice: 0 title, 1 abstract, 2 both, 3 none. Getsummary
        /// translates titles at fetch time for 0 and 2. ShowDetail translates abstracts on display
        /// for 1 and 2.
        /// </summary>
        private int iWheretoTrans = 0;
        /// <summary>
        /// These three values are passed as the matching options to LookupWords when OnSearch
        /// translates the keyword.
        /// </summary>
        private const string fDictionaryBrowsingLookup_ExactMatch = "RoughMatch";
        private const string fDictionaryBrowsingLookup_MatchSourceText = "SourceText";
        private const string fDictionaryBrowsingLookup_AnyPOS = "AnyPOS";
        /// <summary>
        /// help_Click looks for this file in the BinaryModules folder next to DotNetModules.
        /// </summary>
        private const string HELPFILENAME = "XM16LiteratureSearcher.chm";
        /// <summary>
        /// ProgIDs passed to LaunchKoryaAppletEx by the send buttons. The translation assistant ID
        /// serves both the mode 0 and the mode 1 launch.
        /// </summary>
        private static string fProgID_TranslationAssistant = "XM16TranslationAssistant.Application";
        private static string fProgID_NTranslatorAssistantLight = "XM16NTranslatorAssistantLight.Application";
        private static string fProgID_ReferenceManager = "XM16ReferenceManager.Application";
        /// <summary>
        /// Cached DOM of the page in DetailView. ShowDetail sets it to null after writing each new
        /// page, so GetSelectedText reads the current document again.
        /// </summary>
        private IHTMLDocument2 htmlDocument;

        /// <summary>
        /// OnSearch switches the helper to Japanese to English while it translates the keyword,
        /// then sets this pair again.
        /// </summary>
        private string fCurrentLanguagePair = "English to Japanese";
        private string fCurrentStyleName = "";

        /// <summary>
        /// This is the batch size for esearch. The paging code assumes 100 IDs per batch and
        /// resultmax (10) per page, hence the offset 90 of a batch's last page.
        /// </summary>
        public const int retmax = 100;

        /// <summary>
        /// Term last built by MakeParam; GetRusultID rebuilds it on every call, so paging also uses
        /// the criteria currently in the boxes.
        /// </summary>
        public string paramSTR = "";
        /// <summary>
        /// ID shown in DetailView. While it is empty, save and print do nothing; it is cleared when
        /// a search finds no IDs.
        /// </summary>
        public string curID = "";
        /// <summary>
        /// Keyword as sent to esearch: the box text, or its English translation with '+' between
        /// words. After a search it replaces the text in keywordbox.
        /// </summary>
        public string keySTR = "";
        /// <summary>
        /// Hit count from esearch's Count element. EnablePrevNextBtn and NextResult compare it with
        /// the absolute index nSeparetorID*retmax + nStartIndex.
        /// </summary>
        private int nTotalCount = 0;
        /// <summary>
        /// Offset of the page's first ID inside the current 100-ID batch: 0, 10 and so on up to 90.
        /// </summary>
        private int nStartIndex = 0;
        /// <summary>
        /// Number of the current esearch batch. Batch n is fetched with retstart n*retmax, so batch
        /// 2 starts at result 200.
        /// </summary>
        private int nSeparetorID = 0;
        /// <summary>
        /// True while a row-insert action queued by the worker has not yet run on the UI thread.
        /// The worker sleeps until the action clears it, so rows are added one at a time in order.
        /// </summary>
        private bool fbLooper = false;
        /// <summary>
        /// Lazy Descendants query over the last esearch document; each Count() and ElementAt() call
        /// walks it again.
        /// </summary>
        private IEnumerable<XElement> m_RusultIDs = null;

        /// <summary>
        /// Kept in a field so that the same delegate can be removed and added again around
        /// Rows.Clear.
        /// </summary>
        EventHandler DATAGRIDVIEW_SELECTIONCHANGED;

        /// <summary>
        /// Modal progress dialog. While it is set and not disposed, VisbleSearchingDialog reports a
        /// search in progress and a close request acts.
        /// </summary>
        private LVPubMedSerchingDialog m_SearchingDialog = null;
        /// <summary>
        /// Thread that only marshals the dialog's ShowDialog to the UI thread and waits there until
        /// the dialog closes.
        /// </summary>
        public Thread fSearchingThread = null;
        /// <summary>
        /// Worker started by AddSummaryResultGridView. It is aborted when the dialog closes, on
        /// failures, and whenever it sees fbStartSerch cleared.
        /// </summary>
        public System.Threading.Thread fSearchLoopThread = null;

        /// <summary>
        /// Set by StartSearchingThread and cleared when the dialog closes or OnSearch fails. The
        /// worker's loops stop on false, and a queued open request is skipped on false.
        /// </summary>
        private bool fbStartSerch = false;
        /// <summary>
        /// Set when efetch returns no articles; SearchingDialog shows the no-result message once on
        /// close and then resets it.
        /// </summary>
        private bool fbReturnNoResult = false;

        /// <summary>
        /// Holds only the current page's items, keyed by PMID; it is cleared before each search and
        /// each page change.
        /// </summary>
        private Dictionary<string, ItemInfo> ResultInfo = new Dictionary<string, ItemInfo>();

        /// <summary>
        /// Set to true by each search-criteria change handler.
        /// </summary>
        private bool fbChangedParameter = true;

        /// <summary>
        /// Wrapped around each article's XML in Getsummary. The worker replaces both this and the
        /// footer with lines taken from each efetch response.
        /// </summary>
        private string fsHeaderXML = "<!DOCTYPE PubmedArticleSet PUBLIC \"-//NLM//DTD PubMedArticle, 1st January 2019//EN\" \"https://dtd.nlm.nih.gov/ncbi/pubmed/out/pubmed_190101.dtd\"[]>" + "\r\n";
        private string fsFotterXML = "</PubmedArticleSet>";

        /// <summary>
        /// The esearch term from MakeParam is appended here, followed by paramRetmax and an
        /// optional retstart.
        /// </summary>
        public string searchURL = @"https://eutils.ncbi.nlm.nih.gov/entrez/eutils/esearch.fcgi?db=pubmed&term=";
        public string summaryURL = @"https://eutils.ncbi.nlm.nih.gov/entrez/eutils/esummary.fcgi?db=pubmed&id=";
        public string EFetchURL = @"https://eutils.ncbi.nlm.nih.gov/entrez/eutils/efetch.fcgi?db=pubmed&id=";
        /// <summary>
        /// Asks esearch for up to retmax IDs per batch, here "&amp;retmax=100".
        /// </summary>
        public string paramRetmax = @"&retmax=" + retmax.ToString();
        /// <summary>
        /// Rows per page. Paging relies on retmax being a multiple of it: with 100 and 10, the last
        /// page of a batch starts at 90.
        /// </summary>
        public int resultmax = 10;

        /// <summary>
        /// Runs a search from a tab-separated command whose eight fields are: keyword, journal,
        /// year, volume, issue, author, first-author flag and last-author flag. A command with
        /// fewer than eight fields throws IndexOutOfRangeException. For a flag, "0" unchecks, "1"
        /// checks and any other value leaves the box as it is.
        /// </summary>
        public void SetCommandParam(int lCommand, string strCommand, string strLanguagePair, string strStyleName)
        {
            // Runs before BookName is set, because a change of selection makes
            // BookList_SelectedIndexChanged overwrite BookName. Setting the journal afterwards
            // keeps the value from the command.
            BookList.SelectedIndex = 0;
            string[] strtemp = strCommand.Split('\t');
            keywordbox.Text = strtemp[0];
            BookName.Text = strtemp[1];
            Year.Text = strtemp[2];
            Volume.Text = strtemp[3];
            Issue.Text = strtemp[4];
            Author.Text = strtemp[5];

            switch (strtemp[6])
            {
                case "0":
                    FirstAuthor.Checked = false;
                    break;
                case "1":
                    FirstAuthor.Checked = true;
                    break;
            }
            // Applied after FirstAuthor, and each check handler unchecks the other box. So when
            // both flags are "1", the last-author box ends up checked and the first-author box
            // unchecked.
            switch (strtemp[7])
            {
                case "0":
                    LastAuthor.Checked = false;
                    break;
                case "1":
                    LastAuthor.Checked = true;
                    break;
            }

            // Unlike the button path, this does not reset ResultCount or disable the controls.
            // OnSearch returns once the worker has started, and the rows arrive afterwards.
            if (keywordbox.Text.Length > 0)
            {
                // The first removal does nothing, because the handler is not yet attached; the +=
                // then attaches it. Pairing the two keeps exactly one subscription and stops row
                // removal from calling ShowDetail.
                ResultGridView.SelectionChanged -= DATAGRIDVIEW_SELECTIONCHANGED;
                ResultGridView.Rows.Clear();
                ResultGridView.SelectionChanged += DATAGRIDVIEW_SELECTIONCHANGED;
                ResultInfo.Clear();
                OnSearch();
                // keySTR now holds the English term, so the label and the keyword box show the
                // translated query rather than the typed text.
                keylabel.Text = keySTR + " の検索結果";
                keywordbox.Text = keySTR;
            }

        }
        /// <summary>
        /// Maps each display name in BookList to the journal title used in the [ta] filter. Null
        /// entries are the placeholder and the kana headings; selecting one sets BookName to null,
        /// which leaves the box empty. Keys must be unique, or the initializer throws, but several
        /// names may share one title.
        /// </summary>
        private Dictionary<string, string> JournalList = new Dictionary<string, string>(){
            {"選択または入力してください",null},
            {"（ア行）",null},
			{"日本アレルギー学会関係", "Allergology International"},
			{"日本医学放射線学会関係", "Radiation Medicine"},
			{"日本ウイルス学会関係", "Microbiology and Immunology"},
			{"日本衛生学会関係", "Environmental Health and Preventive Medicine"},
			{"日本衛生動物学会関係", "Medical Entomology and Zoology"},
			{"日本栄養・食糧学会関係", "Journal of Nutritional Science and Vitaminology"},
			{"日本疫学会関係", "Journal of Epidemiology"},
            {"（カ行）",null},
			{"日本解剖学会関係", "Anatomical Science International"},
			{"日本化学療法学会関係", "Journal of Infection and Chemotherapy"},
			{"日本核医学会関係", "Annals of Nuclear Medicine"},
			{"日本眼科学会関係", "Japanese Journal of Ophthalmology"},
			{"日本癌学会関係", "Cancer Science"},
			{"日本感染症学会関係", "Journal of Infection and Chemotherapy"},
			{"日本肝臓学会関係", "Hepatology Research"},
			{"日本癌治療学会関係", "International Journal of Clinical Oncology"},
			{"日本寄生虫学会関係", "Parasitology International"},
			{"日本形成外科学会関係", "Journal of Plastic Surgery and Hand Surgery"},
			{"日本外科学会関係", "Surgery Today"},
			{"日本血液学会関係", "International Journal of Hematology"},
			{"日本口腔科学会関係", "Oral Science International"},
			{"日本高血圧学会関係", "Hypertension Research"},
            {"（サ行）",null},
			{"日本細菌学会関係", "Microbiology and Immunology"},
			{"日本産業衛生学会関係", "Journal of Occupational Health"},
			{"日本循環器学会関係", "Circulation Journal"},
			{"日本消化器外科学会関係", "Annals of Gastroenterological Surgery"},
			{"日本消化器内視鏡学会関係", "Digestive Endoscopy"},
			{"日本消化器病学会関係", "Journal of Gastroenterology"},
			{"日本小児科学会関係", "Pediatrics International"},
			{"日本小児外科学会関係", "Pediatric Surgery International"},
			{"日本小児神経学会関係", "Brain&Development"},
			{"日本神経病理学会関係", "Neuropathology"},
			{"日本人工臓器学会関係", "Journal of Artificial Organs"},
			{"日本心身医学会関係", "BioPsychoSocial Medicine"},
			{"日本腎臓学会関係", "Clinical and Experimental Nephrology"},
			{"日本人類遺伝学会関係", "Journal of Human Genetics"},
			{"日本生化学会関係", "Journal of Biochemistry"},
			{"日本整形外科学会関係", "Journal of Orthopaedic Science"},
			{"日本生殖医学会関係", "Reproductive Medicine and Biology"},
			{"日本生理学会関係", "The Journal of Physiological Sciences"},
			{"日本先天異常学会関係", "Congenital Anomalies"},
            {"（タ行）",null},
			{"日本超音波医学会関係", "Journal of Medical Ultrasonics"},
			{"日本透析医学会関係", "Therapeutic Apheresis and Dialysis"},
			{"日本動脈硬化学会関係", "Journal of Atherosclerosis and Thrombosis"},
            {"（ナ行）",null},
			{"日本内科学会関係", "Internal Medicine"},
			{"日本内分泌学会関係", "Endocrine Journal"},
			{"日本熱帯医学会関係", "Tropical Medicine and Health"},
			{"日本脳神経外科学会関係", "Neurologia medico-chirurgica"},
			{"日本脳卒中学会関係", "Journal of Stroke and Cerebrovascular Diseases"},
			{"日本農村医学会関係", "Journal of Rural Medicine"},
            {"（ハ行）",null},
			{"日本泌尿器科学会関係", "International Journal of Urology"},
			{"日本皮膚科学会関係", "The Journal of Dermatology"},
			{"日本病理学会関係", "Pathology International"},
			{"日本平滑筋学会関係", "Journal of Smooth Muscle Research"},
			{"日本法医学会関係", "Legal Medicine"},
            {"（マ行）",null},
			{"日本麻酔科学会関係", "Journal of Anesthesia"},
			{"日本免疫学会関係", "International Immunology"},
            {"（ヤ行）",null},
			{"日本薬理学会関係", "Journal of Pharmacological Sciences"},
            {"（ラ行）",null},
			{"日本リウマチ学会関係", "Modern Rheumatology"},
			{"日本臨床細胞学会関係", "Acta Cytologica"},
			{"日本リンパ網内系学会関係", "Journal of Clinical and Experimental Hematopathology"},
			{"日本老年医学会関係", "Geriatrics and Gerontology International"}
		};

        public LVPubMedSearcherForm()
        {
            // Must run first, because the steps below fill and change the designer's controls.
            InitializeComponent();
            InitializeBookList();
            try
            {
                int status = 0;
                // A missing key gives null, so the plain path is tried next. If both are missing,
                // reading the value throws and the catch shows the error.
                RegistryKey rKey = Registry.LocalMachine.OpenSubKey(fOnlineStatusRegistryKey_64);
                if (rKey == null)
                {
                    rKey = Registry.LocalMachine.OpenSubKey(fOnlineStatusRegistryKey);
                }
                // The cast needs a DWORD value. A missing or non-integer value throws, which skips
                // the helper and style setup that follows.
                status = (int)rKey.GetValue(fOnlineInfoName);
                if (status == 1)
                {
                    SelectEngineType.Items.Add("オンライン");
                    // LVTrans2 and syncTrans share one position, so exactly one of them is
                    // visible.
                    LVTrans.Visible = GCTTrans.Visible = syncTrans.Visible = true;
                    LVTrans2.Visible = false;
                }

                fXlateHelper = new LVXHELPERLib.XlateHelperClass();
                // The helper returns COM arrays, seen here as System.Array. The UI names come back
                // in the same order as the internal names.
                object prefName = fXlateHelper.GetPrefsNames(this.fCurrentLanguagePair);
                if (prefName != null)
                {
                    m_styles = (Array)prefName;
                    object uiPrefName = fXlateHelper.GetUIPrefsNames2(this.fCurrentLanguagePair, prefName);
                    m_uiStyles = (Array)uiPrefName;
                }
                else
                {
                    // With no style list, one style is offered: an empty internal name shown as
                    // "一般".
                    m_styles = new string[] { "" };
                    m_uiStyles = new string[] { "一般" };
                }
                // Has to follow the array setup, because it reads m_uiStyles.
                InitializeStyleList();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            // Created outside the try, so it exists even when the registry or COM setup fails.
            DATAGRIDVIEW_SELECTIONCHANGED = new EventHandler(ResultGridView_SelectionChanged);

        }

        /// <summary>
        /// Adds the UI names in array order, so TransStyle.SelectedIndex is also a valid index into
        /// m_styles.
        /// </summary>
        private void InitializeStyleList()
        {
            for (int i = 0; i < m_uiStyles.Length; i++)
            {
                string strStyle = (string)m_uiStyles.GetValue(i);
                TransStyle.Items.Add(strStyle);
            }
        }
        private void InitializeBookList()
        {
            foreach (KeyValuePair<string, string> item in JournalList)
            {
                BookList.Items.Add(item.Key);
            }
        }

        private void BookList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            string strJournal = cb.Text;
            // cb.Text is always one of the dictionary keys, because the items were added from
            // those keys, so this lookup finds it.
            string strEngJournal = JournalList[strJournal];
            BookName.Text = strEngJournal;
        }
        /// <summary>
        /// Keeps the two author boxes exclusive. Unchecking the other box fires its handler, but
        /// that handler acts only when its box is checked, so the calls do not go back and forth.
        /// </summary>
        private void FirstAuthor_CheckedChanged(object sender, EventArgs e)
        {
            if (FirstAuthor.Checked)
                LastAuthor.Checked = false;
            fbChangedParameter = true;
        }
        private void LastAuthor_CheckedChanged(object sender, EventArgs e)
        {
            if (LastAuthor.Checked)
                FirstAuthor.Checked = false;
            fbChangedParameter = true;
        }
        private void BookName_TextChanged(object sender, EventArgs e)
        {
            fbChangedParameter = true;
        }

        private void Year_TextChanged(object sender, EventArgs e)
        {
            fbChangedParameter = true;
        }
        private void Volume_TextChanged(object sender, EventArgs e)
        {
            fbChangedParameter = true;
        }
        private void Issue_TextChanged(object sender, EventArgs e)
        {
            fbChangedParameter = true;
        }

        private void Author_TextChanged(object sender, EventArgs e)
        {
            fbChangedParameter = true;
        }

        /// <summary>
        /// Translates one text with the selected engine. It returns an empty string for empty
        /// input, for any exception, for an engine type other than 0 or 1, and for the online
        /// engine while IsOnlineAvailable is false.
        /// </summary>
        public string SyncTranslate(string strSrc)
        {
            string strDst = "";
            try
            {
                if (strSrc.Length > 0)
                {
                    switch (iEngineType)
                    {
                        case 0:
                            // The pair and style are set again on every call because OnSearch
                            // switches the helper to Japanese to English.
                            fXlateHelper.SetEnginePairAndPrefs(fCurrentLanguagePair, fCurrentStyleName);
                            strDst = fXlateHelper.SyncTranslate(strSrc);
                            break;
                        case 1:
                            if (IsOnlineAvailable)
                            {
                                // The online path always translates English to Japanese and
                                // ignores the style; this is why TransStyle is disabled while the
                                // online engine is chosen.
                                strDst = fXlateHelper.SyncGCTranslate("en", "ja", strSrc);
                            }
                            break;
                    }
                    return strDst;
                }
                return strDst;
            }
            catch
            {
                return strDst;
            }
        }


        private void TransStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = TransStyle.SelectedIndex;
            fCurrentStyleName = (string)m_styles.GetValue(index);
        }

        /// <summary>
        /// True when every character takes one byte in Shift-JIS. "asthma" has 6 characters and
        /// encodes to 6 bytes, so it is true; a 2-character kanji word encodes to 4 bytes, so it is
        /// false.
        /// </summary>
        private bool isOneByteChar(string str)
        {
            Encoding encoding = Encoding.GetEncoding("Shift-JIS");
            byte[] encodedBytes = encoding.GetBytes(str);

            if (encodedBytes.Length == str.Length)
                return true;

            return false;
        }

        /// <summary>
        /// Setting each index to 0 fires that combo box's handler. This sets the initial BookName,
        /// iWheretoTrans, iEngineType and fCurrentStyleName.
        /// </summary>
        private void LVPubMedSearcherForm_Load(object sender, EventArgs e)
        {
            BookList.SelectedIndex = 0;
            WheretoTrans.SelectedIndex = 0;
            SelectEngineType.SelectedIndex = 0;
            TransStyle.SelectedIndex = 0;

            // Gives script in Detail.html a window.external object; the failure rows' links call
            // invokeScriptOpenPubMed through it.
            DetailView.ObjectForScripting = new Callee();
        }

        /// <summary>
        /// Used while a search is being started. EableControls turns only the keyword box back on;
        /// EnablePrevNextBtn sets the paging buttons when the dialog closes.
        /// </summary>
        private void DisableControls()
        {
            PrevResult.Enabled = NextResult.Enabled = false;
            keywordbox.Enabled = false;
        }
        private void EableControls()
        {
            keywordbox.Enabled = true;
        }

        /// <summary>
        /// Starts a new search from the first batch. The Enter-key handler below repeats the same
        /// steps.
        /// </summary>
        private void StartSearch_Click(object sender, EventArgs e)
        {
            if (keywordbox.Text.Length > 0)
            {
                ResultCount.Text = "0";
                keylabel.Text = "";
                DisableControls();
                ResultGridView.SelectionChanged -= DATAGRIDVIEW_SELECTIONCHANGED;
                ResultGridView.Rows.Clear();
                ResultGridView.SelectionChanged += DATAGRIDVIEW_SELECTIONCHANGED;
                ResultInfo.Clear();
                OnSearch();
                EableControls();
                keylabel.Text = keySTR + " の検索結果";
                keywordbox.Text = keySTR;
            }
        }

        /// <summary>
        /// Only Enter starts a search, and only when the box is not empty.
        /// </summary>
        private void keywordbox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (keywordbox.Text.Length > 0)
                {
                    ResultCount.Text = "0";
                    keylabel.Text = "";
                    DisableControls();
                    ResultGridView.SelectionChanged -= DATAGRIDVIEW_SELECTIONCHANGED;
                    ResultGridView.Rows.Clear();
                    ResultGridView.SelectionChanged += DATAGRIDVIEW_SELECTIONCHANGED;
                    ResultInfo.Clear();
                    OnSearch();
                    EableControls();
                    keylabel.Text = keySTR + " の検索結果";
                    keywordbox.Text = keySTR;
                }
            }
        }

        /// <summary>
        /// Translates the keyword if needed, queues the progress dialog, runs esearch and starts
        /// the summary worker. The search runs on the UI thread up to the esearch response.
        /// </summary>
        private void OnSearch()
        {
            try
            {

                keySTR = keywordbox.Text;
                // A keyword made only of single-byte characters is sent as typed; any other
                // keyword is translated word by word, or as a whole when it has no spaces.
                if (!isOneByteChar(keySTR))
                {
                    fXlateHelper.SetEnginePairAndPrefs("Japanese to English", this.fCurrentStyleName);
                    // Full-width spaces become normal spaces before the split, so either kind
                    // separates words.
                    if ((keySTR.Contains(" ")) || (keySTR.Contains("　")))
                    {
                        string keytemp = keySTR.Replace("　", " ");
                        string[] strWords = keytemp.Split(' ');
                        keySTR = "";
                        foreach (string item in strWords)
                        {
                            if (!isOneByteChar(item))
                            {
                                // The first dictionary translation is preferred. Single-byte words
                                // such as "IgE" are kept as typed, so "喘息 IgE" becomes
                                // "asthma+IgE" when the dictionary gives "asthma".
                                int count = fXlateHelper.LookupWords(item, fDictionaryBrowsingLookup_MatchSourceText, fDictionaryBrowsingLookup_ExactMatch, fDictionaryBrowsingLookup_AnyPOS, out object varSrcTerm, out object varDstTerms, out object varPOSInfo);
                                if (count > 0)
                                {
                                    Array arr = (Array)varDstTerms;
                                    keySTR = keySTR + (string)(arr.GetValue(0)) + "+";
                                }
                                else
                                {
                                    keySTR = keySTR + fXlateHelper.SyncTranslateForWord(item) + "+";
                                }
                            }
                            else
                            {
                                keySTR = keySTR + item + "+";
                            }
                        }
                        // Removes the '+' that follows the last word.
                        keySTR = keySTR.Substring(0, keySTR.Length - 1);
                    }
                    else
                    {
                        int count = fXlateHelper.LookupWords(keywordbox.Text, fDictionaryBrowsingLookup_MatchSourceText, fDictionaryBrowsingLookup_ExactMatch, fDictionaryBrowsingLookup_AnyPOS, out object varSrcTerm, out object varDstTerms, out object varPOSInfo);
                        if (count > 0)
                        {
                            Array arr = (Array)varDstTerms;
                            keySTR = (string)(arr.GetValue(0));
                        }
                        else
                        {
                            keySTR = fXlateHelper.SyncTranslateForWord(keywordbox.Text);
                        }
                    }

                    // Sets the user's pair again, so that later helper calls which do not set a
                    // pair themselves translate in the expected direction.
                    fXlateHelper.SetEnginePairAndPrefs(fCurrentLanguagePair, fCurrentStyleName);
                }

                // Sets fbStartSerch before the worker exists, and queues the dialog. The open
                // request is marshalled to this UI thread, so the dialog appears only once the
                // thread handles messages again.
                StartSearchingThread();

                // A new search always starts at batch 0; GetRusultID resets nStartIndex.
                nSeparetorID = 0;

                GetRusultID("");
                AddSummaryResultGridView();

            }
            catch (Exception ex)
            {
                // Any failure in translation or in the esearch request clears fbStartSerch, so the
                // queued dialog does not open, stops the worker and shows the error.
                fbStartSerch = false;
                this.Invoke(new SearchingDialogDelegate(SearchingDialog), 1);
                if ((fSearchLoopThread != null))
                {
                    if (fSearchLoopThread.IsAlive)
                    {
                        fSearchLoopThread.Abort();
                    }
                }
                System.Windows.Forms.MessageBox.Show(ex.Message, "");
            }
        }

        /// <summary>
        /// Runs esearch synchronously and stores the total count and the lazy ID query. It always
        /// resets nStartIndex to 0, so a caller that needs another offset must set it after the
        /// call. The restart argument is "" or "&amp;retstart=N".
        /// </summary>
        private void GetRusultID(string restart)
        {
            nStartIndex = 0;
            // Built from the live text boxes, so a page change after editing the criteria searches
            // with the new values.
            paramSTR = MakeParam();
            // Sets the TLS versions allowed for the whole process before the HTTPS request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(searchURL + paramSTR + paramRetmax + restart);
            httpWebRequest.Method = "GET";
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (Stream stream = httpWebResponse.GetResponseStream())
            using (StreamReader streamReader = new StreamReader(stream))
            {
                string result = streamReader.ReadToEnd();
                XDocument rusult = XDocument.Parse(result);

                IEnumerable<XElement> xElement = rusult.Descendants("Count");
                // The first Count element in document order is the overall hit count. If there is
                // none, ElementAt throws, and OnSearch's catch handles the error.
                nTotalCount = (int)xElement.ElementAt(0);

                m_RusultIDs = rusult.Descendants("Id");
            }
        }

        /// <summary>
        /// Starts the worker that fills one page. It takes up to resultmax IDs from nStartIndex,
        /// creates placeholder items, efetches them together, adds a row per parsed article and a
        /// failure row per missing one, and finally closes the dialog. When it closes the dialog,
        /// SearchingDialog also aborts this worker if it is still alive.
        /// </summary>
        private void AddSummaryResultGridView()
        {
            try
            {
                fSearchLoopThread = new System.Threading.Thread(() =>
                {
                    List<string> idList = new List<string>();
                    // Takes IDs at positions nStartIndex up to nStartIndex+resultmax-1, stopping
                    // at the batch end. With a start of 90 and 95 IDs in the batch, only positions
                    // 90 to 94 are used.
                    for (int i = nStartIndex + resultmax, j = nStartIndex; (i > j) && (j < m_RusultIDs.Count()); j = j + 1)
                    {
                        XElement element = m_RusultIDs.ElementAt(j);
                        // Once fbStartSerch is cleared, the worker aborts itself rather than
                        // adding more placeholders.
                        if (fbStartSerch == true)
                        {
                            ItemInfo info = new ItemInfo();
                            info.ID = element.Value;
                            idList.Add(info.ID);
                            info.Author = "";
                            info.Journal = "";
                            info.Pubdate = "";
                            info.TitleE = "";
                            info.TitleJ = "";
                            info.AbstractTextE = "";
                            info.AbstractTextJ = "";
                            info.Xml = "";
                            ResultInfo.Add(info.ID, info);
                        }
                        else
                        {
                            fSearchLoopThread.Abort();
                        }
                    }

                    // An empty page means that esearch returned no IDs in range. The else branch
                    // clears curID and blanks the detail view.
                    if (ResultInfo.Count > 0)
                    {
                        // Repeats the fetch while the page's first item still has no title. Each
                        // pass asks only for the IDs left in idList, because each row that is
                        // added removes its ID.
                        while (ResultInfo[m_RusultIDs.ElementAt(nStartIndex).Value].TitleE.Length == 0)
                        {
                            if (fbStartSerch == false)
                            {
                                fSearchLoopThread.Abort();
                            }

                            // Checks, within 5 seconds, that a TCP connection to the host on port
                            // 80 succeeds. If not, it shows a message and leaves the loop, going
                            // on to the dialog close.
                            if (!IsDomainAlive(new Uri(EFetchURL).Host, 5))
                            {
                                System.Windows.Forms.MessageBox.Show("NetWork Error");
                                break;
                            }
                            int num = 0;
                            // Builds a comma-separated list from the IDs still to fetch, for
                            // example "&retmode=xml&id=101,102".
                            string idParam = "&retmode=xml&id=";
                            foreach (string item in idList)
                            {
                                if (num > 0)
                                {
                                    idParam += $",{item}";
                                }
                                else
                                {
                                    idParam += item;
                                }
                                num++;
                            }
                            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(EFetchURL + idParam);
                            httpWebRequest.Method = "GET";
                            // The limit is 50,000 ms, or 50 seconds.
                            httpWebRequest.Timeout = 50000;
                            HttpWebResponse httpWebResponse = null;
                            try
                            {
                                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                            }
                            catch (WebException ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message, "");
                                httpWebResponse = null;
                            }
                            // When there is no response, the worker aborts its own thread, which
                            // ends it here before the null response would be read.
                            if (httpWebResponse == null)
                            {
                                httpWebRequest.Abort();
                                fSearchLoopThread.Abort();
                            }
                            XDocument rusult;
                            using (Stream stream = httpWebResponse.GetResponseStream())
                            using (StreamReader streamReader = new StreamReader(stream))
                            {
                                string result = streamReader.ReadToEnd();
                                rusult = XDocument.Parse(result);
                            }
                            // Journal articles and book articles are both treated as results.
                            IEnumerable<XElement> elements = from el in rusult.Elements("PubmedArticleSet").Descendants()
                                                             where el.Name == "PubmedBookArticle" | el.Name == "PubmedArticle"
                                                             select el;
                            string s = rusult.ToString();
                            string[] temp = s.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
                            // When the response has more than three lines, its first two lines and
                            // its last line become the wrapper for each article. A saved XML then
                            // has the same form as the response, with one article.
                            if (temp.Length > 3)
                            {
                                fsHeaderXML = temp[0] + System.Environment.NewLine + temp[1];
                                fsFotterXML = temp[temp.Length - 1];
                            }
                            // Row number captured by every insert action. It is incremented on the
                            // UI thread, so the counter shows, for example, "121 / total" for the
                            // first row of batch 1 at offset 20.
                            int _startid = nStartIndex;
                            string id = "";
                            string titleE = "";
                            string titleJ = "";

                            // No parsed articles: the no-result flag is set and the dialog is
                            // closed. Its close path aborts this worker and shows the message.
                            if (elements.Count() == 0)
                            {
                                fbReturnNoResult = true;
                                fbLooper = false;
                                this.Invoke(new SearchingDialogDelegate(SearchingDialog), 1);
                                if ((fSearchLoopThread != null))
                                    if (fSearchLoopThread.IsAlive)
                                        fSearchLoopThread.Abort();
                            }
                            foreach (XElement xelem in elements)
                            {
                                while (true)
                                {
                                    // Waits until the previous row's action has run. titleE,
                                    // titleJ and id are shared by all the queued actions, so they
                                    // may only be overwritten after the earlier action has read
                                    // them.
                                    if (fbStartSerch == false)
                                    {
                                        fSearchLoopThread.Abort();
                                    }
                                    else if (fbLooper == false)
                                    {
                                        // Set before the action is queued and cleared at its end,
                                        // which holds the next article back until this row is in
                                        // the grid.
                                        fbLooper = true;
                                        id = xelem.Descendants("PMID").ElementAt(0).Value;
                                        ItemInfo ii = ResultInfo[id];
                                        Getsummary(xelem, id, ref ii.TitleE, ref ii.TitleJ, ref ii.Author, ref ii.Pubdate, ref ii.Journal, ref ii.AbstractTextE, ref ii.AbstractTextJ, ref ii.Xml, fsHeaderXML, fsFotterXML);
                                        titleE = ii.TitleE;
                                        titleJ = ii.TitleJ;
                                        // Only the grid text is shortened; ItemInfo keeps the full
                                        // titles. An English title of 60 characters is shown as
                                        // its first 40 plus "...", and a Japanese title longer
                                        // than 40 as its first 30 plus "...".
                                        if (titleE.Length > 50)
                                        {
                                            titleE = titleE.Substring(0, 40) + "...";
                                        }
                                        if (titleJ.Length > 40)
                                        {
                                            titleJ = titleJ.Substring(0, 30) + "...";
                                        }

                                        // Column order is title, date, ID and author. The
                                        // selection handlers read the ID from cell 2; the author
                                        // column is hidden.
                                        void action()
                                        {
                                            if (titleJ.Length > 0)
                                            {
                                                ResultGridView.Rows.Insert(ResultGridView.Rows.Count, "【訳文】" + titleJ + System.Environment.NewLine + "【原文】" + titleE + System.Environment.NewLine, ii.Pubdate, id, ii.Author);
                                            }
                                            else
                                            {
                                                ResultGridView.Rows.Insert(ResultGridView.Rows.Count, titleE + System.Environment.NewLine, ii.Pubdate, id, ii.Author);
                                            }
                                            ResultCount.Text = $"{_startid + 1 + nSeparetorID * retmax} / {nTotalCount}";
                                            _startid++;
                                            fbLooper = false;
                                        }
                                        // BeginInvoke does not wait, so fbLooper is the only thing
                                        // that stops the next article from running ahead of this
                                        // insert.
                                        this.BeginInvoke(new System.Action(action));

                                        // The IDs that remain after all articles are the ones
                                        // efetch did not return; they get failure rows below.
                                        idList.Remove(id);
                                        break;
                                    }
                                    else
                                    {
                                        // Waits retmax milliseconds (100) between checks.
                                        System.Threading.Thread.Sleep(retmax);
                                        continue;
                                    }
                                }
                            }
                            //Summary can not be received
                            if (idList.Count > 0)
                            {
                                // Each ID that was not returned gets a placeholder row. Its
                                // abstract is a link that calls Callee.invokeScriptOpenPubMed
                                // through window.external. Its Xml stays empty, so ShowDetail
                                // writes the link unencoded.
                                foreach (string item1 in idList)
                                {
                                    while (true)
                                    {
                                        if (fbStartSerch == false)
                                        {
                                            fSearchLoopThread.Abort();
                                        }
                                        else if (fbLooper == false)
                                        {
                                            fbLooper = true;
                                            id = item1;
                                            ItemInfo ii = ResultInfo[id];
                                            ii.TitleE = titleE = "Failed to get title";
                                            ii.AbstractTextE = String.Format("Failed to get data.<br/>" +
                                                                             "Please check PubMed: <a href=\"#\" onclick=\"window.external.invokeScriptOpenPubMed('{0}')\">" +
                                                                             "https://pubmed.ncbi.nlm.nih.gov/{1}/" + "</a>", id, id);

                                            void action()
                                            {
                                                ResultGridView.Rows.Insert(ResultGridView.Rows.Count, titleE + System.Environment.NewLine, ii.Pubdate, id, ii.Author);
                                                ResultCount.Text = $"{_startid + 1 + nSeparetorID * retmax} / {nTotalCount}";
                                                _startid++;
                                                fbLooper = false;
                                            }
                                            this.BeginInvoke(new System.Action(action));
                                            break;
                                        }
                                        else
                                        {
                                            System.Threading.Thread.Sleep(retmax);
                                            continue;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        //結果が無いときは、リセット
                        curID = "";
                        // The detail view belongs to the UI thread, so navigation is marshalled
                        // there.
                        this.Invoke(new System.Action(() => DetailView.Navigate("about:blank")));
                    }
                    // Close SearchingDialog
                    this.Invoke(new SearchingDialogDelegate(SearchingDialog), 1);
                    return;

                });
                fSearchLoopThread.Start();


            }
            catch (Exception stx)
            {
                // Handles only failures in creating or starting the worker; the worker's own
                // exceptions are not caught here.
                this.Invoke(new SearchingDialogDelegate(SearchingDialog), 1);
                if ((fSearchLoopThread != null))
                {
                    if (fSearchLoopThread.IsAlive)
                    {
                        fSearchLoopThread.Abort();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the esearch term. Each filled field gets its field tag, with "+AND+" between
        /// terms; english[la] is always added, and the keyword goes last. Values are URL-escaped,
        /// except the "+" that joins the keyword's words. Example: journal "Cancer Science", year
        /// "2020" and keySTR "asthma" give "Cancer%20Science[ta]+AND+2020[pdat]+AND+english[la]+AND+asthma".
        /// </summary>
        private string MakeParam()
        {
            // Joins the filled criteria with "+AND+". The field order is journal, year, volume,
            // issue, author, then english[la] and the keyword.
            string str = "";
            if (BookName.Text.Length > 0)
                str += Uri.EscapeDataString(BookName.Text) + "[ta]";

            if (Year.Text.Length > 0)
            {
                if (str.Length > 0)
                    str += "+AND+";
                str += Uri.EscapeDataString(Year.Text) + "[pdat]";
            }
            if (Volume.Text.Length > 0)
            {
                if (str.Length > 0)
                    str += "+AND+";
                str += Uri.EscapeDataString(Volume.Text) + "[vi]";
            }
            if (Issue.Text.Length > 0)
            {
                if (str.Length > 0)
                    str += "+AND+";
                str += Uri.EscapeDataString(Issue.Text) + "[ip]";
            }
            if (Author.Text.Length > 0)
            {
                if (str.Length > 0)
                    str += "+AND+";
                // When both boxes are checked, first author takes priority; when neither is, any
                // author position matches.
                if (FirstAuthor.Checked)
                {
                    str += Uri.EscapeDataString(Author.Text) + "[1au]";
                }
                else if (LastAuthor.Checked)
                {
                    str += Uri.EscapeDataString(Author.Text) + "[lastau]";
                }
                else
                {
                    str += Uri.EscapeDataString(Author.Text) + "[au]";
                }
            }
            if (str.Length > 0)
                str += "+AND+";
            str += "english[la]";
            if (keySTR.Length > 0)
            {
                if (str.Length > 0)
                    str += "+AND+";
                // Each '+'-separated word is escaped separately, so the '+' between words stays a
                // literal term separator in the URL.
                str += string.Join("+", keySTR.Split('+').Select(Uri.EscapeDataString));
            }

            return str;
        }

        /// <summary>
        /// True only when a TCP connection to port 80 completes within the timeout and EndConnect
        /// does not throw. A timeout or any exception gives false.
        /// </summary>
        private static bool IsDomainAlive(string aDomain, int aTimeoutSeconds)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    var result = client.BeginConnect(aDomain, 80, null, null);

                    // BeginConnect returns at once; the wait handle sets the time limit.
                    var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(aTimeoutSeconds));

                    if (!success)
                    {
                        return false;
                    }
                    client.EndConnect(result);
                }

                return true;
            }
            catch
            {
                // Ignore
            }

            return false;
        }

        /// <summary>
        /// Parses one PubmedArticle or PubmedBookArticle into the ref fields. The journal, author
        /// and abstract outputs are appended to, so they must start empty, as the placeholders do.
        /// Any exception is swallowed, and the fields set so far are kept.
        /// </summary>
        private void Getsummary(XElement xelem, string id, ref string titleE, ref string titleJ, ref string name, ref string ymd, ref string jl, ref string abstracttextE, ref string abstracttextJ, ref string xml, string header, string footer)
        {
            try
            {
                bool bNotArticle = false;
                {
                    XDocument itemxml = new XDocument(xelem);
                    // Stores the article as a one-article set, using the wrapper lines the worker
                    // took from the response; save_Click writes this text for the XML format.
                    xml = header + System.Environment.NewLine + itemxml.ToString() + System.Environment.NewLine + footer;
                    XElement xelementArticleTitle = itemxml.Root.Descendants("ArticleTitle").FirstOrDefault();
                    // Falls back from ArticleTitle to BookTitle, which marks a book item, and then
                    // to a fixed text.
                    if (xelementArticleTitle == null)
                    {
                        xelementArticleTitle = itemxml.Root.Descendants("BookTitle").FirstOrDefault();
                        if (xelementArticleTitle != null)
                        {
                            titleE = xelementArticleTitle.Value;
                            bNotArticle = true;
                        }
                        else
                        {
                            titleE = "Can't Get Title";
                        }
                    }
                    else
                    {
                        titleE = xelementArticleTitle.Value;
                    }

                    titleE = titleE.TrimEnd();
                    // The title ends with '.', '?' or '!' after this; "Effects of X" becomes
                    // "Effects of X.".
                    if (!(titleE.EndsWith(".") || titleE.EndsWith("?") || titleE.EndsWith("!")))
                    {
                        titleE = titleE + ".";
                    }
                    // Non-breaking spaces become normal spaces in titles and abstracts.
                    titleE = titleE.Replace('\u00a0', ' ');

                    string volume = "";
                    // Uses the Journal element of the first Article. Book items have no such
                    // element and take the else branch.
                    XElement xlem = itemxml.Root.Descendants("Article").Select(h1 => h1.Element("Journal")).FirstOrDefault();
                    if (xlem != null)
                    {
                        foreach (XElement item in xlem.Descendants())
                        {
                            switch (item.Name.ToString())
                            {
                                // Value joins the text of all children with no separator, so the
                                // date is stored as the date parts run together.
                                case "PubDate":
                                    ymd = item.Value;
                                    break;
                                case "Title":
                                    jl = jl + item.Value + " ";
                                    break;
                                case "Volume":
                                    volume = volume + ";" + item.Value;
                                    break;
                                case "Issue":
                                    volume = volume + "(" + item.Value + ")";
                                    break;
                            }
                        }
                    }
                    else
                    {
                        XElement xlemPubDate = itemxml.Root.Descendants("PubDate").FirstOrDefault();
                        if (xlemPubDate != null)
                        {
                            ymd = xlemPubDate.Value;
                        }

                        if (bNotArticle)
                        {
                            XElement xlemPublisherName = itemxml.Root.Descendants("PublisherName").FirstOrDefault();
                            if (xlemPublisherName != null)
                            {
                                jl = jl + xlemPublisherName.Value + " ";
                            }
                        }
                        else
                        {
                            XElement xlemBookTitle = itemxml.Root.Descendants("BookTitle").FirstOrDefault();
                            if (xlemBookTitle != null)
                            {
                                jl = jl + xlemBookTitle.Value + " ";
                            }
                        }
                    }

                    jl = jl + ymd + volume;


                    string namebk = "";
                    // Descendants never returns null, so this block always runs and gives an empty
                    // name when there are no authors.
                    IEnumerable<XElement> xlemAuthors = itemxml.Root.Descendants("Author");
                    if (xlemAuthors != null)
                    {
                        foreach (XElement item in xlemAuthors.Elements())
                        {
                            if (item.Name == "LastName")
                            {
                                name = name + item.Value + " ";
                            }
                            if (item.Name == "ForeName")
                            {
                                name = name + item.Value + ", ";
                            }
                            // Collects every author child, including ones that are not name parts.
                            // It is used only when no LastName or ForeName is found, for example
                            // for a group name.
                            namebk = namebk + item.Value + ", ";
                        }

                        if (name.Length == 0)
                        {
                            if (namebk.Length >= 2)
                            {
                                name = namebk.Substring(0, namebk.Length - 2);
                            }
                        }
                        else
                        {
                            // Drops the last two characters, the ", " added after the final
                            // forename, so "Smith John, Doe Jane, " becomes "Smith John, Doe
                            // Jane".
                            name = name.Substring(0, name.Length - 2);
                        }
                    }

                    // Joins the text of each direct child of each Abstract element, one per line.
                    // Section labels kept in attributes are not included.
                    IEnumerable<XElement> xlemAbsTexts = itemxml.Root.Descendants("Abstract");
                    if (xlemAbsTexts != null)
                    {
                        foreach (XElement item in xlemAbsTexts.Elements())
                        {
                            if (item.Value.Length > 0)
                            {
                                abstracttextE = abstracttextE + item.Value + "\r\n";
                            }
                        }
                        abstracttextE = abstracttextE.Replace('\u00a0', ' ');
                    }

                    // For 0 and 2 only the title is translated here. The abstract translation
                    // waits for ShowDetail, so a page loads without translating every abstract.
                    switch (iWheretoTrans)
                    {
                        case 0:
                        case 2:
                            titleJ = SyncTranslate(titleE);
                            abstracttextJ = "";
                            break;
                        case 1:
                        default:
                            titleJ = "";
                            abstracttextJ = "";
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows one item by writing Detail.html and loading it. save_Click's HTML option copies
        /// this same file, so it always holds the last shown item.
        /// </summary>
        private void ShowDetail(string ID)
        {
            curID = ID;
            // The abstract is translated on the first display and cached. An empty result is tried
            // again on the next display.
            if ((iWheretoTrans == 1 || iWheretoTrans == 2) && ResultInfo[ID].AbstractTextJ.Length == 0)
            {
                ResultInfo[ID].AbstractTextJ = SyncTranslate(ResultInfo[ID].AbstractTextE);
            }

            ItemInfo item = ResultInfo[ID];

            // The same file is overwritten for each item, in UTF-8.
            string detailPath = Application.LocalUserAppDataPath;

            detailPath += "\\Detail.html";
            using (StreamWriter writer = new StreamWriter(detailPath, false, Encoding.UTF8))
            {
                writer.Write("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html>\r\n<head>\r\n");

                // Text fields are HTML-encoded, and line breaks in the abstracts become <br/>.
                writer.WriteLine("<title>" + WebUtility.HtmlEncode(ID) + "</title>");

                writer.WriteLine("<style type=\"text/css\">.TitleJ {font-weight:bold;padding:7px;margin: 0px;font-size:1.4em;}.TitleE {font-weight:normal;padding-left:0.5em;margin: 1px;font-size:1.2em;color:#778899;}.Author {font-weight:normal;padding-left:1.0em;margin: 1px;font-size:0.8em;color:#778899;}.AbstractTextJ{margin:5px 0px;padding:20px 15px;line-height:140%;border-width:1px 0px;border-style:dotted;}.AbstractTextE{margin:5px 0px;padding:20px 15px;line-height:140%;}</style>");
                writer.WriteLine("</head>\r\n<body>");
                if ((iWheretoTrans == 0 || iWheretoTrans == 2))
                {
                    if (item.TitleJ.Length > 0)
                    {
                        writer.WriteLine("<div class=\"TitleJ\">");
                        writer.WriteLine(WebUtility.HtmlEncode(item.TitleJ));
                        writer.WriteLine("</div>\r\n");
                    }
                }
                writer.WriteLine("<div class=\"TitleE\">");
                writer.WriteLine(WebUtility.HtmlEncode(item.TitleE));
                writer.WriteLine("</div>\r\n<div class=\"Author\">");
                writer.WriteLine(WebUtility.HtmlEncode(item.Author));
                writer.WriteLine("</div>\r\n<div class=\"Author\">");
                writer.WriteLine(WebUtility.HtmlEncode(item.Journal));
                writer.WriteLine("</div>\r\n<div class=\"Author\">PMID:");
                writer.WriteLine(WebUtility.HtmlEncode(item.ID));
                writer.WriteLine("</div>\r\n\r\n");
                if ((iWheretoTrans == 1 || iWheretoTrans == 2))
                {
                    if (item.AbstractTextJ.Length > 0)
                    {
                        writer.WriteLine("<div class=\"AbstractTextJ\">");
                        writer.WriteLine(WebUtility.HtmlEncode(item.AbstractTextJ).Replace("\r\n", "<br/>").Replace("\n", "<br/>"));
                        writer.WriteLine("</div>\r\n");
                    }
                }
                writer.WriteLine("<div class=\"AbstractTextE\">");
                if (item.AbstractTextE.Length > 0)
                {
                    // The abstract is encoded only for a parsed item; failure items keep their
                    // link markup.
                    string abstractHtml = item.Xml.Length > 0 ? WebUtility.HtmlEncode(item.AbstractTextE) : item.AbstractTextE;
                    writer.WriteLine(abstractHtml.Replace("\r\n", "<br/>").Replace("\n", "<br/>"));
                }
                else
                {
                    writer.WriteLine("No abstract available");
                }
                writer.WriteLine("</div>\r\n</body>\r\n</html>");
                writer.Flush();
            }
            // The old DOM is dropped so GetSelectedText reads the new page.
            htmlDocument = null;
            DetailView.Url = new System.Uri(detailPath);
        }
        /// <summary>
        /// Moves back one page. The button is enabled only when there is an earlier page; see
        /// EnablePrevNextBtn.
        /// </summary>
        private void PrevResult_Click(object sender, EventArgs e)
        {
            // At offset 0 of a later batch, the previous batch is fetched again. Batch 0 needs no
            // retstart.
            if (nStartIndex == 0)
            {
                if (nSeparetorID > 0)
                {
                    ResultGridView.ClearSelection();
                    ResultGridView.Rows.Clear();
                    nSeparetorID--;
                    if (nSeparetorID == 0)
                    {
                        GetRusultID("");
                    }
                    else
                    {
                        int retstart = nSeparetorID * retmax;
                        GetRusultID("&retstart=" + retstart.ToString());
                    }
                    // Set after GetRusultID, which resets the offset to 0. From batch 2 at offset
                    // 0 this goes to batch 1 with retstart 100 and offset 90, which is results 191
                    // to 200.
                    nStartIndex = 90;
                }
            }
            else
            {
                nStartIndex = nStartIndex - resultmax;
                ResultGridView.ClearSelection();
                ResultGridView.Rows.Clear();
            }
            // The page is rebuilt through the same dialog and worker steps as a new search.
            ResultInfo.Clear();
            StartSearchingThread();
            AddSummaryResultGridView();
        }

        /// <summary>
        /// Moves forward one page. Past offset 90 it loads the next batch, but only while that
        /// batch's start is below the total.
        /// </summary>
        private void NextResult_Click(object sender, EventArgs e)
        {
            if (nStartIndex == 90)
            {
                // With a total of 250, at batch 1 and offset 90, 200 < 250, so batch 2 is fetched
                // with retstart 200.
                if (((nSeparetorID + 1) * retmax) < nTotalCount)
                {
                    ResultGridView.ClearSelection();
                    ResultGridView.Rows.Clear();
                    GetRusultID("&retstart=" + ((nSeparetorID + 1) * retmax).ToString());
                    nSeparetorID++;
                }
            }
            else
            {
                // Inside the batch, only the offset moves; the stored ID query is reused.
                nStartIndex = nStartIndex + resultmax;
                ResultGridView.ClearSelection();
                ResultGridView.Rows.Clear();
            }
            ResultInfo.Clear();
            StartSearchingThread();
            AddSummaryResultGridView();
        }

        /// <summary>
        /// Acts only when the grid has exactly one row; with more rows, SelectionChanged shows the
        /// detail. Cell 2 holds the ID.
        /// </summary>
        private void ResultGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (grid.RowCount == 1)
            {
                string ID = (string)grid.Rows[e.RowIndex].Cells[2].Value;
                if (ID.Length > 0)
                {
                    ShowDetail(ID);
                }
            }
        }
        /// <summary>
        /// Shows the row that holds the current cell. This handler is detached around Rows.Clear,
        /// so clearing the grid does not trigger it.
        /// </summary>
        private void ResultGridView_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if ((grid.CurrentCell != null) && (grid.CurrentCell.RowIndex >= 0))
            {
                string ID = (string)grid.Rows[grid.CurrentCell.RowIndex].Cells[2].Value;
                if (ID.Length > 0)
                {
                    ShowDetail(ID);
                }
            }
        }

        /// <summary>
        /// Sets the paging buttons from the absolute position nSeparetorID*retmax + nStartIndex.
        /// With a total of 25 at batch 0: offset 10 enables Next (20 &lt; 25); offset 20 disables
        /// it (30 ≥ 25).
        /// </summary>
        private void EnablePrevNextBtn()
        {
            if (nSeparetorID >= 1 || nStartIndex >= resultmax)
            {
                PrevResult.Enabled = true;
            }
            else
            {
                PrevResult.Enabled = false;
            }
            if ((resultmax + nStartIndex + nSeparetorID * retmax) < nTotalCount)
            {
                NextResult.Enabled = true;
            }
            else
            {
                NextResult.Enabled = false;
            }


        }
        public void StartSearchingThread()
        {
            // Set before the dialog thread starts, so the worker and the queued open request both
            // see that a search is running.
            fbStartSerch = true;
            LVPubMedSerchingDialog.bProgress = false;
            // The thread only posts the open request; ShowDialog runs on the UI thread.
            fSearchingThread = new Thread(ShowSearchingThreadProc);
            fSearchingThread.Start();
        }

        public void ShowSearchingThreadProc()
        {
            this.Invoke(new SearchingDialogDelegate(SearchingDialog), 0);
            // Reached only after the dialog has closed, because Invoke waits for the modal call to
            // return.
            fSearchingThread = null;
        }



        /// <summary>
        /// Asks for a close on the UI thread; a call while no dialog is shown does nothing.
        /// </summary>
        public void CloseSearchingDialog()
        {
            this.Invoke(new SearchingDialogDelegate(SearchingDialog), 1);
        }

        delegate int SearchingDialogDelegate(int param);
        delegate int SetCountSearchingDialogDelegate(int param);
        delegate int SetTypeSearchDialogDelegate(bool param);

        /// <summary>
        /// 0 opens the modal dialog unless the search has already ended (fbStartSerch cleared), and
        /// any other value closes it. Closing acts only while the dialog exists, so repeated close
        /// calls do nothing. It clears the run flags, stops the worker, shows the no-result message
        /// once and updates the paging buttons.
        /// </summary>
        internal int SearchingDialog(int param)
        {
            switch (param)
            {
                case 0:
                    if (!fbStartSerch)
                        break;
                    m_SearchingDialog = new LVPubMedSerchingDialog(this);
                    // The call blocks until the dialog is closed. Its message loop also runs the
                    // worker's queued row inserts.
                    m_SearchingDialog.ShowDialog(this);
                    break;
                default:
                    if (VisbleSearchingDialog())
                    {
                        // Both flags are cleared before the abort, so a worker waiting in a loop
                        // stops as well.
                        fbLooper = fbStartSerch = false;
                        m_SearchingDialog.Close();
                        m_SearchingDialog = null;
                        if ((fSearchLoopThread != null))
                        {
                            if (fSearchLoopThread.IsAlive)
                            {
                                fSearchLoopThread.Abort();
                            }
                        }
                        if (fbReturnNoResult)
                        {
                            fbReturnNoResult = false;
                            ShowMessage("検索結果を取得できませんでした。\r\nNCBIの提供する検索システムに何らかの障害が発生している可能性があります。\r\nしばらく待ってから、もう一度お試しください。\r\nまたは、キーワード・条件を追加して再検索をお試しください。");
                        }
                        EnablePrevNextBtn();
                    }
                    break;
            }
            return 1;
        }

        /// <summary>
        /// True while a dialog object exists and has not been disposed.
        /// </summary>
        public bool VisbleSearchingDialog()
        {
            return (m_SearchingDialog != null) && (m_SearchingDialog.IsDisposed == false);
        }

        /// <summary>
        /// Requires m_SearchingDialog to be set; with no dialog this throws NullReferenceException.
        /// </summary>
        internal int SetSearchCountSearchingDialogMthod(int param)
        {
            m_SearchingDialog.SetSearchInfo(param);
            return 1;
        }

        internal int SetTypeSearchDialogMthod(bool param)
        {
            m_SearchingDialog.SetTypeSearchDialog(param);
            return 1;
        }

        /// <summary>
        /// The online engine is probed once per form, and the result is kept even when it is false.
        /// </summary>
        private bool IsFirstCheck = true;
        /// <summary>
        /// The online engine ignores styles, so TransStyle is disabled while it is chosen. The
        /// offline choice enables TransStyle again.
        /// </summary>
        private void SelectEngineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            string strEngine = cb.Text;
            if (strEngine == "オンライン")
            {
                TransStyle.Enabled = false;
                iEngineType = 1;
                if (IsFirstCheck)
                {
                    IsOnlineAvailable = fXlateHelper.IsGCTEngineAvailable() == 1;
                    IsFirstCheck = false;
                }
                if (!IsOnlineAvailable)
                {
                    MessageBox.Show(this, "Googleクラウド翻訳に接続できませんでした。\r\nGoogleクラウド翻訳の設定や翻訳APIの登録をご確認ください。", "PubMed論文検索/オンライン翻訳エンジン");
                }
            }
            else
            {
                TransStyle.Enabled = true;
                iEngineType = 0;
            }
        }

        /// <summary>
        /// Saves the shown item as plain text, as a copy of Detail.html, or as XML with the
        /// translations added. The format follows the filter chosen in the dialog.
        /// </summary>
        private void save_Click(object sender, EventArgs e)
        {
            if (curID.Length > 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();

                sfd.FileName = curID + ".txt";
                sfd.InitialDirectory = @"C:\";
                sfd.Filter = "テキストファイル(*.txt)|*.txt|HTMLファイル(*.html;*.htm)|*.html;*.htm" + "|XMLファイル(*.xml)|*.xml";
                sfd.FilterIndex = 1;
                sfd.Title = "保存先のファイルを選択してください";
                sfd.RestoreDirectory = true;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    ItemInfo item = ResultInfo[curID];
                    switch (sfd.FilterIndex)
                    {
                        case 1:
                            // A translation is written only when the current WheretoTrans choice
                            // includes it and it is not empty.
                            using (StreamWriter writer = new StreamWriter(sfd.FileName, false, Encoding.UTF8))
                            {
                                if (iWheretoTrans == 0 || iWheretoTrans == 2)
                                {
                                    if (item.TitleJ.Length > 0)
                                    {
                                        writer.WriteLine(item.TitleJ);
                                    }
                                }
                                writer.WriteLine(item.TitleE);
                                writer.WriteLine(item.Author);
                                writer.WriteLine(item.Journal);
                                if (iWheretoTrans == 1 || iWheretoTrans == 2)
                                {
                                    if (item.AbstractTextJ.Length > 0)
                                    {
                                        writer.WriteLine(item.AbstractTextJ);
                                    }
                                }
                                writer.WriteLine(item.AbstractTextE);
                                writer.Flush();
                            }
                            break;
                        case 2:
                            // Copies the last rendered page, overwriting the chosen file.
                            string detailPath = Application.LocalUserAppDataPath;
                            detailPath += "\\Detail.html";
                            File.Copy(detailPath, sfd.FileName, true);
                            break;
                        case 3:
                            using (StreamWriter writer = new StreamWriter(sfd.FileName, false, Encoding.UTF8))
                            {
                                string dstXML = item.Xml;
                                if (iWheretoTrans == 0 || iWheretoTrans == 2)
                                {
                                    if (item.TitleJ.Length > 0)
                                    {
                                        // Translations are inserted, XML-escaped, as extra
                                        // ArticleTitleJ and AbstractTextJ elements by text
                                        // replacement on every matching tag. The stored Xml itself
                                        // is unchanged.
                                        dstXML = dstXML.Replace("<ArticleTitle>", "<ArticleTitleJ>" + System.Security.SecurityElement.Escape(item.TitleJ) + "</ArticleTitleJ>" + "\r\n" + "<ArticleTitle>");
                                    }
                                }
                                if (iWheretoTrans == 1 || iWheretoTrans == 2)
                                {
                                    if (item.AbstractTextJ.Length > 0)
                                    {
                                        // Adds the escaped translation right after each plain
                                        // "<Abstract>" opening tag. The stored Xml itself is not
                                        // changed.
                                        dstXML = dstXML.Replace("<Abstract>", "<Abstract>" + "\r\n" + "<AbstractTextJ>" + System.Security.SecurityElement.Escape(item.AbstractTextJ) + "</AbstractTextJ>");
                                    }
                                }
                                writer.WriteLine(dstXML);
                                writer.Flush();
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Prints what the browser shows, and only while an item is displayed.
        /// </summary>
        private void print_Click(object sender, EventArgs e)
        {
            if (curID.Length > 0)
            {
                DetailView.ShowPrintDialog();
            }
        }

        /// <summary>
        /// Finds the help file by replacing the part from "\DotNetModules" in the base directory
        /// with "\BinaryModules\". For example, "C:\App\DotNetModules\" gives
        /// "C:\App\BinaryModules\" + HELPFILENAME. When the path has no DotNetModules part, nothing
        /// is shown.
        /// </summary>
        private void help_Click(object sender, EventArgs e)
        {
            string helpTopicID = "LVPubMed.htm";
            string apppath = AppDomain.CurrentDomain.BaseDirectory;

            int pos = apppath.LastIndexOf(@"\DotNetModules");
            if (pos != -1)
            {
                string binary_path = apppath.Substring(0, pos) + @"\BinaryModules\";
                Help.ShowHelp(null, binary_path + HELPFILENAME, HelpNavigator.Topic, helpTopicID);
            }
        }


        /// <summary>
        /// Returns the text selected in the detail page, or an empty string when nothing is
        /// selected.
        /// </summary>
        private string GetSelectedText()
        {
            string selected_text = "";
            if (htmlDocument == null)
            {
                htmlDocument = DetailView.Document.DomDocument as IHTMLDocument2;
            }
            IHTMLSelectionObject huSelectObj = htmlDocument.selection;//選択位置.
            if (huSelectObj != null)
            {
                IHTMLTxtRange huTextRange = huSelectObj.createRange() as IHTMLTxtRange;
                if (huTextRange != null)
                {
                    selected_text = huTextRange.text;
                }
            }
            return selected_text;
        }

        private void LVTrans_Click(object sender, EventArgs e)
        {
            SendToTA();
        }

        private void LVTrans2_Click(object sender, EventArgs e)
        {
            SendToTA();
        }

        /// <summary>
        /// Sends the selected text to the translation assistant in mode 0, with the current pair
        /// and style. Errors are ignored.
        /// </summary>
        private void SendToTA()
        {
            try
            {
                string selected_text = GetSelectedText();
                if (selected_text.Length > 0)
                {
                    fXlateHelper.LaunchKoryaAppletEx(fProgID_TranslationAssistant, 0, selected_text, fCurrentLanguagePair, fCurrentStyleName);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sends the selection to the other assistant with an empty style.
        /// </summary>
        private void GCTTrans_Click(object sender, EventArgs e)
        {
            try
            {
                string selected_text = GetSelectedText();
                if (selected_text.Length > 0)
                {
                    fXlateHelper.LaunchKoryaAppletEx(fProgID_NTranslatorAssistantLight, 0, selected_text, fCurrentLanguagePair, "");
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same target as SendToTA but with mode 1.
        /// </summary>
        private void syncTrans_Click(object sender, EventArgs e)
        {
            try
            {
                string selected_text = GetSelectedText();
                if (selected_text.Length > 0)
                {
                    fXlateHelper.LaunchKoryaAppletEx(fProgID_TranslationAssistant, 1, selected_text, fCurrentLanguagePair, fCurrentStyleName);
                }
            }
            catch (Exception ex)
            {
            }

        }
        /// <summary>
        /// Sends the shown item to the reference manager as fields separated by "$LV$". With no
        /// item shown, the lookup throws and the catch ignores it.
        /// </summary>
        private void SendToRM_Click(object sender, EventArgs e)
        {
            try
            {
                ItemInfo ii = ResultInfo[curID];
                string pubdate = ii.Pubdate;
                // Keeps only the first four characters of the publication date.
                if (pubdate.Length > 4)
                {
                    pubdate = pubdate.Substring(0, 4);
                }
                // Field order: title, author, date, journal, an empty field, ID, then three empty
                // fields.
                string requeststorage = ii.TitleE + "$LV$" + ii.Author + "$LV$" + pubdate + "$LV$" + ii.Journal + "$LV$$LV$" + ii.ID + "$LV$$LV$$LV$";
                fXlateHelper.LaunchKoryaAppletEx(fProgID_ReferenceManager, 0, requeststorage, "", "");
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Affects titles fetched later and abstracts shown later. Rows already fetched keep their
        /// title translation as it is.
        /// </summary>
        private void WheretoTrans_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            iWheretoTrans = cb.SelectedIndex;
        }

        /// <summary>
        /// Releases the COM helper when the form closes; the helper is not used after this.
        /// </summary>
        private void LVPubMedSearcherForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (fXlateHelper != null && Marshal.IsComObject(fXlateHelper))
            {
                Marshal.ReleaseComObject(fXlateHelper);
            }

        }
        /// <summary>
        /// Shows the message modally over this form and disposes the form afterwards.
        /// </summary>
        public void ShowMessage(string message)
        {
            using (var messageForm = new MessageForm(message))
            {
                messageForm.ShowDialog(this);
            }
        }
    }
}
