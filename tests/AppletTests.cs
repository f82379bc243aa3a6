/*
 * Drives the applet window end to end through the AppletWindow helper and checks the results
 * against a fixed set of PubMed records. Each test builds a window, sets its controls and clicks
 * through searches, paging, saving or host commands, then checks grid rows, counts, the written
 * detail page and dialogs. A call that opens a modal dialog is posted with BeginInvoke so the test
 * thread can wait for the dialog and close it before EndInvoke. The online engine and its
 * registration setting outlive a window, so a test that turns them on turns them off in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DalleTia.Interfaces;
using LVPubMedSearcherLib;
using LVXHELPERLib;
using Xunit;

namespace LVPubMedSearcherTests
{
    public class AppletTests
    {
        /// <summary>
        /// Ids 99000001 to 99000010 make the first page of ten of the 12 asthma matches, and
        /// 99000011 and 99000012 make the second page.
        /// </summary>
        private static readonly string[] FirstPage = Enumerable.Range(1, 10).Select(i => (99000000 + i).ToString()).ToArray();

        [Fact]
        public void StartFillsStylesAndEnginesAndShowsTheButtonsForTheOnlineValue()
        {
            using (AppletWindow window = new AppletWindow())
            {
                // The style box shows the helper's display names (一般, 医学) for its style keys, and
                // with the online engine off it offers only オフライン.
                Assert.Equal(new[] { "一般", "医学" }, window.Get(() => window.Find<ComboBox>("TransStyle").Items.Cast<string>().ToArray()));
                Assert.Equal(new[] { "オフライン" }, window.Get(() => window.Find<ComboBox>("SelectEngineType").Items.Cast<string>().ToArray()));
                Assert.Equal(new[] { 0, 0, 0, 0 }, window.Get(() => new[] { "BookList", "WheretoTrans", "SelectEngineType", "TransStyle" }.Select(name => window.Find<ComboBox>(name).SelectedIndex).ToArray()));
                // Offline, LVTrans2 is the only one of these buttons shown. The online value hides
                // it and shows the other three, as the second window checks.
                Assert.Equal(new[] { false, false, false, true }, window.Get(() => new[] { "LVTrans", "GCTTrans", "syncTrans", "LVTrans2" }.Select(name => window.Find<Button>(name).Visible).ToArray()));
            }
            // SetOnline changes state the following windows share, so it is set back to 0 in
            // finally whatever the asserts do.
            AppletWindow.SetOnline(1);
            try
            {
                using (AppletWindow window = new AppletWindow())
                {
                    Assert.Equal(new[] { "オフライン", "オンライン" }, window.Get(() => window.Find<ComboBox>("SelectEngineType").Items.Cast<string>().ToArray()));
                    Assert.Equal(new[] { true, true, true, false }, window.Get(() => new[] { "LVTrans", "GCTTrans", "syncTrans", "LVTrans2" }.Select(name => window.Find<Button>(name).Visible).ToArray()));
                }
            }
            finally
            {
                AppletWindow.SetOnline(0);
            }
        }

        [Fact]
        public void KeywordSearchListsTranslatedTitlesDatesAndIdsAndAnEmptyKeywordDoesNothing()
        {
            using (AppletWindow window = new AppletWindow())
            {
                // With an empty keyword the click starts no search thread and the count stays 0.
                window.Do(() => window.Find<Button>("StartSearch").PerformClick());
                Assert.Null(window.Form.fSearchingThread);
                Assert.Equal("0", window.Text("ResultCount"));

                window.Search(() =>
                {
                    TextBox keywordbox = window.Find<TextBox>("keywordbox");
                    keywordbox.Text = "asthma";
                    window.PressReturn(keywordbox);
                });
                string[][] rows = window.Rows;
                Assert.Equal(FirstPage, rows.Select(row => row[2]));
                Assert.StartsWith("【訳文】Inhaled corticosteroid 治療 of 喘...", rows[0][0]);
                Assert.Contains("【原文】Inhaled corticosteroid treatment of asth...", rows[0][0]);
                Assert.Equal("2021Jan", rows[0][1]);
                Assert.Equal("10 / 12", window.Text("ResultCount"));
                Assert.False(window.SearchingDialogOpen);

                // A failed esearch shows its error and leaves no searching dialog open.
                window.Do(() => window.Form.searchURL = "http://127.0.0.1/missing/esearch.fcgi?db=pubmed&term=");
                // The click is posted because the error box it opens is modal and would block the
                // handler. The test waits for that box, then closes it, and EndInvoke waits for
                // the handler to return.
                IAsyncResult click = window.Form.BeginInvoke(new Action(() => window.Find<Button>("StartSearch").PerformClick()));
                Form error = window.WaitForDialog(form => form.GetType().Name == "MessageBoxForm");
                window.Search(() => error.Close());
                // Mono's message box loop can outlast its closing; a window closed inside it stays open.
                window.Form.EndInvoke(click);
                Assert.False(window.SearchingDialogOpen);
            }
        }

        [Fact]
        public void JapaneseKeywordIsSearchedInEnglishWordByWord()
        {
            using (AppletWindow window = new AppletWindow())
            {
                // The keyword box is rewritten with the English the search used: 喘息 is a glossary
                // term and becomes asthma.
                window.SearchFor("喘息");
                Assert.Equal("asthma", window.Text("keywordbox"));
                Assert.Equal("10 / 12", window.Text("ResultCount"));

                // 喘息 is in the dictionary; 小児治療 is not and is translated on its own.
                window.SearchFor("喘息　小児治療");
                // 小児 and 治療 are found as two glossary terms inside 小児治療, and each is padded with
                // spaces, giving "children treatment". The keyword's words are joined by "+",
                // which the server decodes as a space, so asthma, children and treatment must all
                // occur, and only 99000001 has all three.
                Assert.Equal("asthma+children treatment", window.Text("keywordbox"));
                Assert.Equal(new[] { "99000001" }, window.Ids);
            }
        }

        [Fact]
        public void ConditionsSelectJournalYearVolumeAndAuthorPosition()
        {
            using (AppletWindow window = new AppletWindow())
            {
                window.Do(() =>
                {
                    // This journal group puts Allergology International in BookName, and year,
                    // volume and author each add their own condition to the keyword.
                    window.Find<ComboBox>("BookList").SelectedItem = "日本アレルギー学会関係";
                    window.Find<TextBox>("Year").Text = "2021";
                    window.Find<TextBox>("Volume").Text = "70";
                    window.Find<TextBox>("Author").Text = "Sato";
                    window.Find<CheckBox>("FirstAuthor").Checked = true;
                });
                Assert.Equal("Allergology International", window.Text("BookName"));
                window.SearchFor("asthma");
                // Sato is the first author of 99000001 (Sato, Tanaka, Suzuki) and the last of
                // 99000002 (Tanaka, Sato), so the author-position box alone decides between them.
                Assert.Equal(new[] { "99000001" }, window.Ids);

                window.Do(() => window.Find<CheckBox>("LastAuthor").Checked = true);
                // The two author-position boxes exclude each other: checking one clears the other.
                Assert.False(window.Get(() => window.Find<CheckBox>("FirstAuthor").Checked));
                window.SearchFor("asthma");
                Assert.Equal(new[] { "99000002" }, window.Ids);

                window.Do(() => window.Find<CheckBox>("FirstAuthor").Checked = true);
                Assert.False(window.Get(() => window.Find<CheckBox>("LastAuthor").Checked));
                window.Do(() => window.Find<ComboBox>("BookList").SelectedItem = "（カ行）");
                // A kana-row heading in the list names no journal, so BookName is emptied.
                Assert.Equal("", window.Text("BookName"));

                window.Do(() =>
                {
                    window.Find<ComboBox>("BookList").SelectedItem = "日本小児神経学会関係";
                    // With year, volume and author cleared, the journal is the only condition
                    // left.
                    window.Find<TextBox>("Year").Text = window.Find<TextBox>("Volume").Text = window.Find<TextBox>("Author").Text = "";
                });
                window.SearchFor("epilepsy");
                Assert.Equal(new[] { "99000014" }, window.Ids);
            }
        }

        [Fact]
        public void NextAndPrevPageByTenAndAreEnabledOnlyWhereTheyLead()
        {
            using (AppletWindow window = new AppletWindow())
            {
                Func<bool[]> prevNext = () => window.Get(() => new[] { window.Find<Button>("PrevResult").Enabled, window.Find<Button>("NextResult").Enabled });
                window.SearchFor("asthma");
                // The pair is [Prev, Next]: Prev is off on the first page and Next is off on the
                // last.
                Assert.Equal(new[] { false, true }, prevNext());

                window.Search(() => window.Find<Button>("NextResult").PerformClick());
                Assert.Equal(new[] { "99000011", "99000012" }, window.Ids);
                // The count reads as the last row shown over all matches: 10 + 2 = 12 on the
                // second page.
                Assert.Equal("12 / 12", window.Text("ResultCount"));
                Assert.Equal(new[] { true, false }, prevNext());

                window.Search(() => window.Find<Button>("PrevResult").PerformClick());
                Assert.Equal(FirstPage, window.Ids);
                Assert.Equal("10 / 12", window.Text("ResultCount"));
                Assert.Equal(new[] { false, true }, prevNext());
            }
        }

        [Fact]
        public void EachPagesFirstRowAndAChosenRowWriteTheDetailPage()
        {
            using (AppletWindow window = new AppletWindow())
            {
                // The detail file is deleted first, so its text must come from this search writing
                // the first row.
                File.Delete(AppletWindow.DetailPath);
                window.SearchFor("asthma");
                string detail = AppletWindow.DetailText;
                Assert.Contains("Inhaled corticosteroid 治療 of 喘息 in 小児: a cohort study.", detail);
                Assert.Contains("Inhaled corticosteroid treatment of asthma in children: a cohort study.", detail);
                Assert.Contains("Sato Kenji, Tanaka Yumi, Suzuki Hiroshi", detail);
                Assert.Contains("Allergology International 2021Jan;70(1)", detail);
                // Carriage returns are dropped before comparing, so the check holds whatever line
                // ends the page uses.
                Assert.Contains("PMID:\n99000001", detail.Replace("\r", ""));
                Assert.Contains("We followed 320 children with persistent asthma for two years.<br/>Regular use", detail);
                // The Japanese abstract field's name must not show up in the page.
                Assert.DoesNotContain("AbstractTextJ\"", detail);

                // ChooseRow counts from 0, as the sent record in the helper test shows: row 5 is
                // 99000006, which has no abstract, and row 4 has a collective author name.
                window.ChooseRow(5);
                Assert.Contains("Air pollution and asthma hospital admissions.", AppletWindow.DetailText);
                Assert.Contains("No abstract available", AppletWindow.DetailText);

                window.ChooseRow(4);
                Assert.Contains("Japan Asthma Epidemiology Study Group", AppletWindow.DetailText);

                // Paging writes the detail page for the new page's first row, 99000011, without
                // any row being chosen.
                window.Search(() => window.Find<Button>("NextResult").PerformClick());
                Assert.Contains("Asthma control and obesity: a cross-sectional study.", AppletWindow.DetailText);
                window.ChooseRow(1);
                // Row 1 of the second page, 99000012, is a book, so it is cited by publisher and
                // year instead of journal, volume and issue.
                Assert.Contains("Asthma: A Guide for Patients and Families.", AppletWindow.DetailText);
                Assert.Contains("Tokyo Medical Press 2017", AppletWindow.DetailText);
            }
        }

        /// <summary>
        /// Counts pixels in column 0 of the row whose R+G+B is under 300. Black text (0) counts,
        /// while white (765) and mid grey 128,128,128 (384) do not, so a count above zero means
        /// something dark was drawn in the title cell.
        /// </summary>
        private static int DarkPixelsInTitle(DataGridView grid, int row)
        {
            using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
                return Enumerable.Range(cell.Left, cell.Width).SelectMany(x => Enumerable.Range(cell.Top, cell.Height).Select(y => bitmap.GetPixel(x, y))).Count(pixel => pixel.R + pixel.G + pixel.B < 300);
            }
        }

        [Fact]
        public void TranslationSettingsChooseWhatAndWithWhichEngine()
        {
            using (AppletWindow window = new AppletWindow())
            {
                // Index 3 leaves titles untranslated: the row begins with the cut English title
                // and has no 【訳文】/【原文】 pair.
                window.Do(() => window.Find<ComboBox>("WheretoTrans").SelectedIndex = 3);
                window.SearchFor("asthma");
                Assert.StartsWith("Inhaled corticosteroid treatment of asth...", window.Rows[0][0]);
                Assert.True(window.Get(() => DarkPixelsInTitle(window.Find<DataGridView>("ResultGridView"), 1)) > 0, "the title is drawn");

                // Index 1 keeps the title in English but translates the abstract, as the detail
                // page shows.
                window.Do(() => window.Find<ComboBox>("WheretoTrans").SelectedIndex = 1);
                window.SearchFor("asthma");
                Assert.StartsWith("Inhaled corticosteroid treatment of asth...", window.Rows[0][0]);
                Assert.Contains("first line of long-term 治療 for 喘息 in 小児.", AppletWindow.DetailText);
            }
            AppletWindow.SetOnline(1);
            try
            {
                using (AppletWindow window = new AppletWindow())
                {
                    // With no registration setting, choosing online opens a modal warning, and the
                    // titles that follow still come back untranslated.
                    IAsyncResult choice = window.Form.BeginInvoke(new Action(() => window.Find<ComboBox>("SelectEngineType").SelectedIndex = 1));
                    Form warning = window.WaitForDialog(form => form.Text == "PubMed論文検索/オンライン翻訳エンジン");
                    window.Do(() => warning.Close());
                    window.Form.EndInvoke(choice);
                    window.SearchFor("asthma");
                    Assert.StartsWith("Inhaled corticosteroid treatment of asth...", window.Rows[0][0]);
                }
                // With the registration setting present, the online choice opens no warning and
                // the titles come back translated.
                Environment.SetEnvironmentVariable(XlateHelperClass.GCTRegistrationSetting, "registered");
                using (AppletWindow window = new AppletWindow())
                {
                    window.Do(() => window.Find<ComboBox>("SelectEngineType").SelectedIndex = 1);
                    window.SearchFor("asthma");
                    Assert.StartsWith("【訳文】Inhaled corticosteroid 治療 of 喘...", window.Rows[0][0]);
                }
            }
            finally
            {
                // Both settings are process-wide, so they are cleared even when an assert fails.
                Environment.SetEnvironmentVariable(XlateHelperClass.GCTRegistrationSetting, null);
                AppletWindow.SetOnline(0);
            }
        }

        [Fact]
        public void SaveWritesTextHtmlAndXmlWithTheTranslations()
        {
            // A new folder named by a Guid keeps files from earlier runs out of the checks.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            using (AppletWindow window = new AppletWindow())
            {
                window.SearchFor("epilepsy");
                // The kinds are 1 text, 2 HTML and 3 XML. b.xml comes from an earlier search, so
                // each save writes whatever results are on screen at that time.
                window.SaveAs(3, Path.Combine(folder, "b.xml"));

                window.SearchFor("asthma");
                window.Search(() => window.Find<Button>("NextResult").PerformClick());
                window.SaveAs(1, Path.Combine(folder, "a.txt"));
                window.SaveAs(2, Path.Combine(folder, "a.html"));
                window.SaveAs(3, Path.Combine(folder, "a.xml"));
            }
            // For 99000011 the text file begins with the translated title, the original title, the
            // authors, the citation and the abstract, one per line.
            Assert.Equal(new[] { "喘息 control and obesity: a cross-sectional study.", "Asthma control and obesity: a cross-sectional study.", "Nakamura Emi, Kato Shin", "Internal Medicine 2023Jan;62(2)", "Obesity was linked with poor asthma control in adult outpatients." },
                         File.ReadAllLines(Path.Combine(folder, "a.txt")).Take(5));
            // The HTML save holds the same text as the detail page.
            Assert.Equal(File.ReadAllText(AppletWindow.DetailPath), File.ReadAllText(Path.Combine(folder, "a.html")));
            XElement article = XDocument.Load(Path.Combine(folder, "a.xml")).Root.Element("PubmedArticle");
            Assert.Equal("喘息 control and obesity: a cross-sectional study.", article.Descendants("ArticleTitleJ").Single().Value);
            Assert.Equal("99000011", article.Descendants("PMID").First().Value);
            // The & in this title is escaped in the XML file and comes back as a plain & through
            // Value.
            Assert.Equal("Febrile seizures & later epilepsy in 小児.", XDocument.Load(Path.Combine(folder, "b.xml")).Descendants("ArticleTitleJ").Single().Value);
        }

        [Fact]
        public void SendToReferenceManagerHandsTheRecordToTheHelper()
        {
            // The helper writes each LaunchKoryaAppletEx call to standard output, so Console is
            // redirected around the click and restored in finally.
            StringWriter output = new StringWriter();
            TextWriter standardOutput = Console.Out;
            using (AppletWindow window = new AppletWindow())
            {
                window.SearchFor("asthma");
                window.ChooseRow(1);
                Console.SetOut(output);
                try
                {
                    window.Do(() => window.Find<Button>("SendToRM").PerformClick());
                }
                finally
                {
                    Console.SetOut(standardOutput);
                }
            }
            // The record is sent as fields joined by $LV$: title, authors, year, citation, an
            // empty field, the PMID, then empty fields, with the language pair and style passed
            // empty.
            Assert.Contains("XM16ReferenceManager.Application mode=0 pair= style= text=Biologic therapy for severe asthma in adults.$LV$Tanaka Yumi, Sato Kenji$LV$2021$LV$Allergology International 2021Apr;70(2)$LV$$LV$99000002$LV$$LV$$LV$", output.ToString());
        }

        [Fact]
        public void HostCommandFillsTheConditionsAndSearches()
        {
            using (AppletWindow window = new AppletWindow())
            {
                // The tab fields are keyword, journal, year, volume, issue, author, first-author
                // flag and last-author flag. Here year and volume are empty and only the
                // last-author flag is 1.
                window.Search(() => ((IKoryaAppletInterface)window.Form).SetCommandParam(0, "asthma\tInternal Medicine\t\t\t11\tSato\t0\t1", "English to Japanese", ""));
                Assert.Equal(new[] { "Internal Medicine", "11", "Sato" }, new[] { "BookName", "Issue", "Author" }.Select(window.Text));
                Assert.Equal(new[] { false, true }, window.Get(() => new[] { window.Find<CheckBox>("FirstAuthor").Checked, window.Find<CheckBox>("LastAuthor").Checked }));
                Assert.Equal(new[] { "99000004" }, window.Ids);
                // The detail page's title element holds the PMID.
                Assert.Contains("<title>99000004</title>", AppletWindow.DetailText);
            }
        }

        [Fact]
        public void CancelInTheSearchingDialogStopsTheSearch()
        {
            using (AppletWindow window = new AppletWindow())
            {
                // The variable is declared before it is assigned so the lambda can post itself
                // again.
                Action cancelOnceOpen = null;
                cancelOnceOpen = () =>
                {
                    LVPubMedSerchingDialog dialog = Application.OpenForms.OfType<LVPubMedSerchingDialog>().FirstOrDefault(form => form.Visible);
                    if (dialog == null)
                    {
                        // The searching dialog shows only after the search has started, so the
                        // check is posted again to the UI queue until the dialog is visible.
                        window.Form.BeginInvoke(cancelOnceOpen);
                    }
                    else
                    {
                        ((Button)dialog.Controls.Find("CancelSearch", true).Single()).PerformClick();
                    }
                };
                window.Search(() =>
                {
                    window.Find<TextBox>("keywordbox").Text = "asthma";
                    window.Find<Button>("StartSearch").PerformClick();
                    window.Form.BeginInvoke(cancelOnceOpen);
                });
                Assert.False(window.SearchingDialogOpen);
                // Fewer than ten ids means the cancel came before the whole first page had been
                // fetched.
                Assert.True(window.Ids.Length < 10, "the search stopped before the page was in");
            }
        }

        [Fact]
        public void MissingArticlesGetAFailureRowAndNoArticleAtAllAMessage()
        {
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            XDocument records = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppletWindow.ServerData));
            // Only the first five records are kept, so this efetch server knows 99000001 to
            // 99000005, while esearch still finds all ten ids.
            records.Root.Elements().Skip(5).Remove();
            records.Save(data);
            EUtilsServer.EUtilsServer partial = new EUtilsServer.EUtilsServer("http://127.0.0.1:80/partial/", data);
            partial.Start();
            try
            {
                using (AppletWindow window = new AppletWindow())
                {
                    window.Do(() => window.Form.EFetchURL = "http://127.0.0.1/partial/efetch.fcgi?db=pubmed&id=");
                    window.SearchFor("asthma");
                    Assert.Equal(FirstPage, window.Ids);
                    // Rows 6 to 10 hold ids that esearch found but efetch could not return.
                    Assert.All(window.Rows.Skip(5), row => Assert.Equal("Failed to get title" + Environment.NewLine, row[0]));

                    window.Do(() =>
                    {
                        // With year 2018, efetch returns no article for the ids found, and a
                        // MessageForm reports it.
                        window.Find<TextBox>("Year").Text = "2018";
                        window.Find<Button>("StartSearch").PerformClick();
                    });
                    Form message = window.WaitForDialog(form => form is MessageForm);
                    Assert.StartsWith("検索結果を取得できませんでした。", window.Get(() => message.Controls.Find("MessageText", true).Single().Text));
                    window.Search(() => ((Button)message.AcceptButton).PerformClick());
                    Assert.Empty(window.Ids);

                    // An efetch host that does not answer: "NetWork Error", and the searching
                    // dialog closes.
                    window.Do(() => window.Form.EFetchURL = "http://127.0.0.2/entrez/eutils/efetch.fcgi?db=pubmed&id=");
                    window.Do(() => window.Find<Button>("StartSearch").PerformClick());
                    Form networkError = window.WaitForDialog(form => form.GetType().Name == "MessageBoxForm");
                    // Close is posted through the message box's own BeginInvoke so that it runs
                    // inside the box's loop.
                    window.Search(() => networkError.BeginInvoke(new Action(networkError.Close)));
                    Assert.False(window.SearchingDialogOpen);
                }
            }
            finally
            {
                // Closing the listener makes its waiting GetContext throw, and Serve then returns,
                // which ends its thread.
                partial.Stop();
            }
        }

        [Fact]
        public void ClosingTheWindowReleasesTheHelperWithoutError()
        {
            using (AppletWindow window = new AppletWindow())
            {
                // Close on the form shown by the helper must leave it disposed.
                window.Do(() => window.Form.Close());
                Assert.True(window.Form.IsDisposed);
            }
        }
    }
}
