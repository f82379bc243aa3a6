using System;
using System.Windows.Forms;

namespace LVPubMedSearcherLib
{
    /// <summary>
    /// The modal dialog shown while a search runs. Its cancel button stops the search through the
    /// owner form, which closes this dialog.
    /// </summary>
    public partial class LVPubMedSerchingDialog : Form
    {
        /// <summary>
        /// True while the dialog shows the progress display, false for the plain searching display.
        /// </summary>
        public static bool bProgress = false;

        private LVPubMedSearcherForm fOwnerForm;

        public LVPubMedSerchingDialog(LVPubMedSearcherForm owner)
        {
            InitializeComponent();
            fOwnerForm = owner;
            SetTypeSearchDialog(bProgress);
        }

        public void SetSearchInfo(int count)
        {
            SearchCount.Text = count.ToString() + " 件";
        }

        public void SetTypeSearchDialog(bool progress)
        {
            bProgress = progress;
            SearchProgress.Visible = SearchCount.Visible = progress;
        }

        private void CancelSearch_Click(object sender, EventArgs e)
        {
            fOwnerForm.CloseSearchingDialog();
        }
    }
}
