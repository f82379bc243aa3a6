using System.Windows.Forms;

namespace LVPubMedSearcherLib
{
    /// <summary>
    /// A small dialog with a message and an OK button that closes it.
    /// </summary>
    public partial class MessageForm : Form
    {
        public MessageForm(string message)
        {
            InitializeComponent();
            MessageText.Text = message;
        }
    }
}
