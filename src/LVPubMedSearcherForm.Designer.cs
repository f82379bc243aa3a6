using LVPubMedSearcherLib.Properties;

namespace LVPubMedSearcherLib
{
    partial class LVPubMedSearcherForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LVPubMedSearcherForm));
            this.print = new System.Windows.Forms.Button();
            this.save = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.FirstAuthor = new System.Windows.Forms.CheckBox();
            this.LastAuthor = new System.Windows.Forms.CheckBox();
            this.BookName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Author = new System.Windows.Forms.TextBox();
            this.BookList = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Year = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Volume = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Issue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.TransStyle = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SelectEngineType = new System.Windows.Forms.ComboBox();
            this.WheretoTrans = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.PrevResult = new System.Windows.Forms.Button();
            this.ResultCount = new System.Windows.Forms.Label();
            this.NextResult = new System.Windows.Forms.Button();
            this.SearchResultLabel = new System.Windows.Forms.Label();
            this.ResultGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxPubdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxAuthor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartSearch = new System.Windows.Forms.Button();
            this.keywordbox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LVTrans2 = new System.Windows.Forms.Button();
            this.GCTTrans = new System.Windows.Forms.Button();
            this.LVTrans = new System.Windows.Forms.Button();
            this.syncTrans = new System.Windows.Forms.Button();
            this.SendToRM = new System.Windows.Forms.Button();
            this.keylabel = new System.Windows.Forms.Label();
            this.help = new System.Windows.Forms.Button();
            this.DetailView = new System.Windows.Forms.WebBrowser();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResultGridView)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // print
            // 
            this.print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.print.BackgroundImage = global::LVPubMedSearcherLib.Properties.Resources.print; 
            this.print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.print.Location = new System.Drawing.Point(452, 4);
            this.print.Margin = new System.Windows.Forms.Padding(4);
            this.print.Name = "print";
            this.print.Size = new System.Drawing.Size(40, 40);
            this.print.TabIndex = 0;
            this.toolTip1.SetToolTip(this.print, "表示内容の印刷");
            this.print.UseVisualStyleBackColor = true;
            this.print.Click += new System.EventHandler(this.print_Click);
            // 
            // save
            // 
            this.save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.save.BackgroundImage = global::LVPubMedSearcherLib.Properties.Resources.save;
            this.save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.save.Location = new System.Drawing.Point(404, 4);
            this.save.Margin = new System.Windows.Forms.Padding(4);
            this.save.Name = "save";
            this.save.Size = new System.Drawing.Size(40, 40);
            this.save.TabIndex = 1;
            this.toolTip1.SetToolTip(this.save, "データの書き出し");
            this.save.UseVisualStyleBackColor = true;
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.LVTrans2);
            this.splitContainer1.Panel2.Controls.Add(this.GCTTrans);
            this.splitContainer1.Panel2.Controls.Add(this.LVTrans);
            this.splitContainer1.Panel2.Controls.Add(this.syncTrans);
            this.splitContainer1.Panel2.Controls.Add(this.SendToRM);
            this.splitContainer1.Panel2.Controls.Add(this.keylabel);
            this.splitContainer1.Panel2.Controls.Add(this.help);
            this.splitContainer1.Panel2.Controls.Add(this.DetailView);
            this.splitContainer1.Panel2.Controls.Add(this.save);
            this.splitContainer1.Panel2.Controls.Add(this.print);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(934, 761);
            this.splitContainer1.SplitterDistance = 371;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.PrevResult);
            this.panel1.Controls.Add(this.ResultCount);
            this.panel1.Controls.Add(this.NextResult);
            this.panel1.Controls.Add(this.SearchResultLabel);
            this.panel1.Controls.Add(this.ResultGridView);
            this.panel1.Controls.Add(this.StartSearch);
            this.panel1.Controls.Add(this.keywordbox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.MinimumSize = new System.Drawing.Size(200, 400);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(367, 757);
            this.panel1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(14, 107);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(338, 242);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.FirstAuthor);
            this.tabPage1.Controls.Add(this.LastAuthor);
            this.tabPage1.Controls.Add(this.BookName);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.Author);
            this.tabPage1.Controls.Add(this.BookList);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.Year);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.Volume);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.Issue);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(330, 213);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "検索条件";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // FirstAuthor
            // 
            this.FirstAuthor.AutoSize = true;
            this.FirstAuthor.Location = new System.Drawing.Point(23, 182);
            this.FirstAuthor.Margin = new System.Windows.Forms.Padding(4);
            this.FirstAuthor.Name = "FirstAuthor";
            this.FirstAuthor.Size = new System.Drawing.Size(86, 19);
            this.FirstAuthor.TabIndex = 10;
            this.FirstAuthor.Text = "第一著者";
            this.FirstAuthor.UseVisualStyleBackColor = true;
            this.FirstAuthor.CheckedChanged += new System.EventHandler(this.FirstAuthor_CheckedChanged);
            // 
            // LastAuthor
            // 
            this.LastAuthor.AutoSize = true;
            this.LastAuthor.Location = new System.Drawing.Point(117, 182);
            this.LastAuthor.Margin = new System.Windows.Forms.Padding(4);
            this.LastAuthor.Name = "LastAuthor";
            this.LastAuthor.Size = new System.Drawing.Size(86, 19);
            this.LastAuthor.TabIndex = 11;
            this.LastAuthor.Text = "最終著者";
            this.LastAuthor.UseVisualStyleBackColor = true;
            this.LastAuthor.CheckedChanged += new System.EventHandler(this.LastAuthor_CheckedChanged);
            // 
            // BookName
            // 
            this.BookName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BookName.Location = new System.Drawing.Point(10, 31);
            this.BookName.Margin = new System.Windows.Forms.Padding(4);
            this.BookName.Name = "BookName";
            this.BookName.Size = new System.Drawing.Size(313, 22);
            this.BookName.TabIndex = 12;
            this.BookName.TextChanged += new System.EventHandler(this.BookName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 12);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "機関誌名";
            // 
            // Author
            // 
            this.Author.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Author.Location = new System.Drawing.Point(80, 152);
            this.Author.Margin = new System.Windows.Forms.Padding(4);
            this.Author.Name = "Author";
            this.Author.Size = new System.Drawing.Size(243, 22);
            this.Author.TabIndex = 9;
            this.Author.TextChanged += new System.EventHandler(this.Author_TextChanged);
            // 
            // BookList
            // 
            this.BookList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BookList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BookList.FormattingEnabled = true;
            this.BookList.Location = new System.Drawing.Point(10, 61);
            this.BookList.Margin = new System.Windows.Forms.Padding(4);
            this.BookList.Name = "BookList";
            this.BookList.Size = new System.Drawing.Size(313, 23);
            this.BookList.TabIndex = 1;
            this.toolTip1.SetToolTip(this.BookList, "機関誌の選択");
            this.BookList.SelectedIndexChanged += new System.EventHandler(this.BookList_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 155);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 15);
            this.label6.TabIndex = 8;
            this.label6.Text = "著者名";
            // 
            // Year
            // 
            this.Year.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Year.Location = new System.Drawing.Point(80, 92);
            this.Year.Margin = new System.Windows.Forms.Padding(4);
            this.Year.Name = "Year";
            this.Year.Size = new System.Drawing.Size(243, 22);
            this.Year.TabIndex = 3;
            this.Year.TextChanged += new System.EventHandler(this.Year_TextChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 125);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "巻";
            // 
            // Volume
            // 
            this.Volume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Volume.Location = new System.Drawing.Point(80, 122);
            this.Volume.Margin = new System.Windows.Forms.Padding(4);
            this.Volume.Name = "Volume";
            this.Volume.Size = new System.Drawing.Size(99, 22);
            this.Volume.TabIndex = 5;
            this.Volume.TextChanged += new System.EventHandler(this.Volume_TextChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(189, 125);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 15);
            this.label5.TabIndex = 6;
            this.label5.Text = "号";
            // 
            // Issue
            // 
            this.Issue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Issue.Location = new System.Drawing.Point(219, 122);
            this.Issue.Margin = new System.Windows.Forms.Padding(4);
            this.Issue.Name = "Issue";
            this.Issue.Size = new System.Drawing.Size(104, 22);
            this.Issue.TabIndex = 7;
            this.Issue.TextChanged += new System.EventHandler(this.Issue_TextChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 95);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "発行年";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.TransStyle);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.SelectEngineType);
            this.tabPage2.Controls.Add(this.WheretoTrans);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(330, 216);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "翻訳設定";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TransStyle
            // 
            this.TransStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TransStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TransStyle.FormattingEnabled = true;
            this.TransStyle.Location = new System.Drawing.Point(160, 67);
            this.TransStyle.Name = "TransStyle";
            this.TransStyle.Size = new System.Drawing.Size(164, 23);
            this.TransStyle.TabIndex = 5;
            this.TransStyle.SelectedIndexChanged += new System.EventHandler(this.TransStyle_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(73, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 15);
            this.label9.TabIndex = 4;
            this.label9.Text = "翻訳スタイル";
            // 
            // SelectEngineType
            // 
            this.SelectEngineType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectEngineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectEngineType.FormattingEnabled = true;
            this.SelectEngineType.Items.AddRange(new object[] {
            "オフライン"});
            this.SelectEngineType.Location = new System.Drawing.Point(160, 38);
            this.SelectEngineType.Name = "SelectEngineType";
            this.SelectEngineType.Size = new System.Drawing.Size(164, 23);
            this.SelectEngineType.TabIndex = 3;
            this.SelectEngineType.SelectedIndexChanged += new System.EventHandler(this.SelectEngineType_SelectedIndexChanged);
            // 
            // WheretoTrans
            // 
            this.WheretoTrans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WheretoTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WheretoTrans.FormattingEnabled = true;
            this.WheretoTrans.Items.AddRange(new object[] {
            "論文タイトル",
            "論文要旨",
            "すべて",
            "自動で翻訳しない"});
            this.WheretoTrans.Location = new System.Drawing.Point(160, 9);
            this.WheretoTrans.Name = "WheretoTrans";
            this.WheretoTrans.Size = new System.Drawing.Size(164, 23);
            this.WheretoTrans.TabIndex = 2;
            this.WheretoTrans.SelectedIndexChanged += new System.EventHandler(this.WheretoTrans_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(133, 15);
            this.label8.TabIndex = 1;
            this.label8.Text = "自動で翻訳する内容";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(136, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "使用する翻訳エンジン";
            // 
            // PrevResult
            // 
            this.PrevResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PrevResult.Enabled = false;
            this.PrevResult.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.PrevResult.Image = global::LVPubMedSearcherLib.Properties.Resources.prev; 
            this.PrevResult.Location = new System.Drawing.Point(276, 356);
            this.PrevResult.Margin = new System.Windows.Forms.Padding(4);
            this.PrevResult.Name = "PrevResult";
            this.PrevResult.Size = new System.Drawing.Size(34, 24);
            this.PrevResult.TabIndex = 8;
            this.toolTip1.SetToolTip(this.PrevResult, "前の10件を検索");
            this.PrevResult.UseVisualStyleBackColor = true;
            this.PrevResult.Click += new System.EventHandler(this.PrevResult_Click);
            // 
            // ResultCount
            // 
            this.ResultCount.AutoSize = true;
            this.ResultCount.Location = new System.Drawing.Point(86, 361);
            this.ResultCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ResultCount.Name = "ResultCount";
            this.ResultCount.Size = new System.Drawing.Size(15, 15);
            this.ResultCount.TabIndex = 7;
            this.ResultCount.Text = "0";
            // 
            // NextResult
            // 
            this.NextResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NextResult.Enabled = false;
            this.NextResult.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.NextResult.Image = global::LVPubMedSearcherLib.Properties.Resources.next; 
            this.NextResult.Location = new System.Drawing.Point(318, 356);
            this.NextResult.Margin = new System.Windows.Forms.Padding(4);
            this.NextResult.Name = "NextResult";
            this.NextResult.Size = new System.Drawing.Size(34, 24);
            this.NextResult.TabIndex = 6;
            this.toolTip1.SetToolTip(this.NextResult, "次の10件を検索");
            this.NextResult.UseVisualStyleBackColor = true;
            this.NextResult.Click += new System.EventHandler(this.NextResult_Click);
            // 
            // SearchResultLabel
            // 
            this.SearchResultLabel.AutoSize = true;
            this.SearchResultLabel.Location = new System.Drawing.Point(11, 361);
            this.SearchResultLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SearchResultLabel.Name = "SearchResultLabel";
            this.SearchResultLabel.Size = new System.Drawing.Size(67, 15);
            this.SearchResultLabel.TabIndex = 5;
            this.SearchResultLabel.Text = "検索結果";
            // 
            // ResultGridView
            // 
            this.ResultGridView.AllowUserToAddRows = false;
            this.ResultGridView.AllowUserToDeleteRows = false;
            this.ResultGridView.AllowUserToOrderColumns = true;
            this.ResultGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ResultGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ResultGridView.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.ResultGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ResultGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxTitle,
            this.dataGridViewTextBoxPubdate,
            this.dataGridViewTextBoxID,
            this.dataGridViewTextBoxAuthor});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ResultGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.ResultGridView.Location = new System.Drawing.Point(11, 388);
            this.ResultGridView.Margin = new System.Windows.Forms.Padding(4);
            this.ResultGridView.MultiSelect = false;
            this.ResultGridView.Name = "ResultGridView";
            this.ResultGridView.ReadOnly = true;
            this.ResultGridView.RowHeadersVisible = false;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ResultGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.ResultGridView.RowTemplate.Height = 40;
            this.ResultGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ResultGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ResultGridView.Size = new System.Drawing.Size(341, 358);
            this.ResultGridView.TabIndex = 4;
            this.ResultGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ResultGridView_RowEnter);
            // 
            // dataGridViewTextBoxTitle
            // 
            this.dataGridViewTextBoxTitle.HeaderText = "タイトル";
            this.dataGridViewTextBoxTitle.Name = "dataGridViewTextBoxTitle";
            this.dataGridViewTextBoxTitle.ReadOnly = true;
            this.dataGridViewTextBoxTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxPubdate
            // 
            this.dataGridViewTextBoxPubdate.FillWeight = 60F;
            this.dataGridViewTextBoxPubdate.HeaderText = "出版年月日";
            this.dataGridViewTextBoxPubdate.Name = "dataGridViewTextBoxPubdate";
            this.dataGridViewTextBoxPubdate.ReadOnly = true;
            this.dataGridViewTextBoxPubdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxID
            // 
            this.dataGridViewTextBoxID.FillWeight = 60F;
            this.dataGridViewTextBoxID.HeaderText = "ID";
            this.dataGridViewTextBoxID.Name = "dataGridViewTextBoxID";
            this.dataGridViewTextBoxID.ReadOnly = true;
            this.dataGridViewTextBoxID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxAuthor
            // 
            this.dataGridViewTextBoxAuthor.HeaderText = "著者";
            this.dataGridViewTextBoxAuthor.Name = "dataGridViewTextBoxAuthor";
            this.dataGridViewTextBoxAuthor.ReadOnly = true;
            this.dataGridViewTextBoxAuthor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxAuthor.Visible = false;
            // 
            // StartSearch
            // 
            this.StartSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StartSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StartSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StartSearch.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.StartSearch.Image = global::LVPubMedSearcherLib.Properties.Resources.button_range_search;
            this.StartSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StartSearch.Location = new System.Drawing.Point(10, 63);
            this.StartSearch.Margin = new System.Windows.Forms.Padding(4);
            this.StartSearch.Name = "StartSearch";
            this.StartSearch.Size = new System.Drawing.Size(342, 34);
            this.StartSearch.TabIndex = 2;
            this.StartSearch.Text = "検　索";
            this.toolTip1.SetToolTip(this.StartSearch, "検索の実行");
            this.StartSearch.UseVisualStyleBackColor = true;
            this.StartSearch.Click += new System.EventHandler(this.StartSearch_Click);
            // 
            // keywordbox
            // 
            this.keywordbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keywordbox.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.keywordbox.Location = new System.Drawing.Point(10, 31);
            this.keywordbox.Margin = new System.Windows.Forms.Padding(4);
            this.keywordbox.Name = "keywordbox";
            this.keywordbox.Size = new System.Drawing.Size(342, 26);
            this.keywordbox.TabIndex = 1;
            this.keywordbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keywordbox_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "キーワード";
            // 
            // LVTrans2
            // 
            this.LVTrans2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LVTrans2.BackgroundImage = global::LVPubMedSearcherLib.Properties.Resources.lvta; 
            this.LVTrans2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LVTrans2.Location = new System.Drawing.Point(311, 4);
            this.LVTrans2.Name = "LVTrans2";
            this.LVTrans2.Size = new System.Drawing.Size(40, 40);
            this.LVTrans2.TabIndex = 10;
            this.toolTip1.SetToolTip(this.LVTrans2, "対訳翻訳で翻訳");
            this.LVTrans2.UseVisualStyleBackColor = true;
            this.LVTrans2.Click += new System.EventHandler(this.LVTrans2_Click);
            // 
            // GCTTrans
            // 
            this.GCTTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GCTTrans.BackgroundImage = global::LVPubMedSearcherLib.Properties.Resources.onta; 
            this.GCTTrans.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GCTTrans.Location = new System.Drawing.Point(265, 4);
            this.GCTTrans.Name = "GCTTrans";
            this.GCTTrans.Size = new System.Drawing.Size(40, 40);
            this.GCTTrans.TabIndex = 9;
            this.toolTip1.SetToolTip(this.GCTTrans, "オンライン翻訳ビューアで翻訳");
            this.GCTTrans.UseVisualStyleBackColor = true;
            this.GCTTrans.Visible = false;
            this.GCTTrans.Click += new System.EventHandler(this.GCTTrans_Click);
            // 
            // LVTrans
            // 
            this.LVTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LVTrans.BackgroundImage = global::LVPubMedSearcherLib.Properties.Resources.lvta; 
            this.LVTrans.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LVTrans.Location = new System.Drawing.Point(219, 4);
            this.LVTrans.Name = "LVTrans";
            this.LVTrans.Size = new System.Drawing.Size(40, 40);
            this.LVTrans.TabIndex = 8;
            this.toolTip1.SetToolTip(this.LVTrans, "対訳翻訳で翻訳");
            this.LVTrans.UseVisualStyleBackColor = true;
            this.LVTrans.Visible = false;
            this.LVTrans.Click += new System.EventHandler(this.LVTrans_Click);
            // 
            // syncTrans
            // 
            this.syncTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.syncTrans.BackgroundImage = global::LVPubMedSearcherLib.Properties.Resources.sync; 
            this.syncTrans.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.syncTrans.Location = new System.Drawing.Point(311, 4);
            this.syncTrans.Name = "syncTrans";
            this.syncTrans.Size = new System.Drawing.Size(40, 40);
            this.syncTrans.TabIndex = 7;
            this.toolTip1.SetToolTip(this.syncTrans, "オンライン/オフライン同時翻訳");
            this.syncTrans.UseVisualStyleBackColor = true;
            this.syncTrans.Visible = false;
            this.syncTrans.Click += new System.EventHandler(this.syncTrans_Click);
            // 
            // SendToRM
            // 
            this.SendToRM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendToRM.BackgroundImage = global::LVPubMedSearcherLib.Properties.Resources.refma; 
            this.SendToRM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SendToRM.Location = new System.Drawing.Point(357, 4);
            this.SendToRM.Name = "SendToRM";
            this.SendToRM.Size = new System.Drawing.Size(40, 40);
            this.SendToRM.TabIndex = 6;
            this.toolTip1.SetToolTip(this.SendToRM, "文献管理ツールに保存");
            this.SendToRM.UseVisualStyleBackColor = true;
            this.SendToRM.Click += new System.EventHandler(this.SendToRM_Click);
            // 
            // keylabel
            // 
            this.keylabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keylabel.AutoEllipsis = true;
            this.keylabel.Location = new System.Drawing.Point(15, 53);
            this.keylabel.Name = "keylabel";
            this.keylabel.Size = new System.Drawing.Size(178, 20);
            this.keylabel.TabIndex = 5;
            this.keylabel.Visible = false;
            // 
            // help
            // 
            this.help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.help.BackgroundImage = global::LVPubMedSearcherLib.Properties.Resources.questionmark; 
            this.help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.help.Location = new System.Drawing.Point(499, 4);
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(40, 40);
            this.help.TabIndex = 4;
            this.toolTip1.SetToolTip(this.help, "ヘルプの表示");
            this.help.UseVisualStyleBackColor = true;
            this.help.Click += new System.EventHandler(this.help_Click);
            // 
            // DetailView
            // 
            this.DetailView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailView.Location = new System.Drawing.Point(4, 53);
            this.DetailView.Margin = new System.Windows.Forms.Padding(4);
            this.DetailView.MinimumSize = new System.Drawing.Size(27, 25);
            this.DetailView.Name = "DetailView";
            this.DetailView.Size = new System.Drawing.Size(547, 706);
            this.DetailView.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.MinimumSize = new System.Drawing.Size(267, 250);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(934, 761);
            this.panel2.TabIndex = 1;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 8000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // LVPubMedSearcherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 761);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "LVPubMedSearcherForm";
            this.Text = "PubMed論文検索";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LVPubMedSearcherForm_FormClosing);
            this.Load += new System.EventHandler(this.LVPubMedSearcherForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResultGridView)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button print;
        private System.Windows.Forms.Button save;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label ResultCount;
        private System.Windows.Forms.Button NextResult;
        private System.Windows.Forms.Label SearchResultLabel;
        private System.Windows.Forms.DataGridView ResultGridView;
        private System.Windows.Forms.TextBox BookName;
        private System.Windows.Forms.CheckBox LastAuthor;
        private System.Windows.Forms.CheckBox FirstAuthor;
        private System.Windows.Forms.TextBox Author;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Issue;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox Volume;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Year;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox BookList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button StartSearch;
        private System.Windows.Forms.TextBox keywordbox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.WebBrowser DetailView;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxPubdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxAuthor;
        private System.Windows.Forms.Button PrevResult;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button help;
        private System.Windows.Forms.Label keylabel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button SendToRM;
        private System.Windows.Forms.Button LVTrans;
        private System.Windows.Forms.Button syncTrans;
        private System.Windows.Forms.Button GCTTrans;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button LVTrans2;
        private System.Windows.Forms.ComboBox SelectEngineType;
        private System.Windows.Forms.ComboBox WheretoTrans;
        private System.Windows.Forms.ComboBox TransStyle;
        private System.Windows.Forms.Label label9;
    }
}
