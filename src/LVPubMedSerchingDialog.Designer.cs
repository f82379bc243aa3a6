namespace LVPubMedSearcherLib
{
    partial class LVPubMedSerchingDialog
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

        private void InitializeComponent()
        {
            this.SearchMessage = new System.Windows.Forms.Label();
            this.SearchProgress = new System.Windows.Forms.ProgressBar();
            this.SearchCount = new System.Windows.Forms.Label();
            this.CancelSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SearchMessage
            // 
            this.SearchMessage.AutoSize = true;
            this.SearchMessage.Location = new System.Drawing.Point(20, 20);
            this.SearchMessage.Name = "SearchMessage";
            this.SearchMessage.TabIndex = 0;
            this.SearchMessage.Text = "PubMedを検索しています。しばらくお待ちください。";
            // 
            // SearchProgress
            // 
            this.SearchProgress.Location = new System.Drawing.Point(23, 50);
            this.SearchProgress.Name = "SearchProgress";
            this.SearchProgress.Size = new System.Drawing.Size(240, 20);
            this.SearchProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.SearchProgress.TabIndex = 1;
            // 
            // SearchCount
            // 
            this.SearchCount.AutoSize = true;
            this.SearchCount.Location = new System.Drawing.Point(275, 53);
            this.SearchCount.Name = "SearchCount";
            this.SearchCount.TabIndex = 2;
            // 
            // CancelSearch
            // 
            this.CancelSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CancelSearch.Location = new System.Drawing.Point(125, 95);
            this.CancelSearch.Name = "CancelSearch";
            this.CancelSearch.Size = new System.Drawing.Size(100, 28);
            this.CancelSearch.TabIndex = 3;
            this.CancelSearch.Text = "キャンセル";
            this.CancelSearch.UseVisualStyleBackColor = true;
            this.CancelSearch.Click += new System.EventHandler(this.CancelSearch_Click);
            // 
            // LVPubMedSerchingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 140);
            this.ControlBox = false;
            this.Controls.Add(this.SearchMessage);
            this.Controls.Add(this.SearchProgress);
            this.Controls.Add(this.SearchCount);
            this.Controls.Add(this.CancelSearch);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LVPubMedSerchingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PubMed論文検索";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label SearchMessage;
        private System.Windows.Forms.ProgressBar SearchProgress;
        private System.Windows.Forms.Label SearchCount;
        private System.Windows.Forms.Button CancelSearch;
    }
}
