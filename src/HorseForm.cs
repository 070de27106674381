using System;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// A racing runner's card: saddle-cloth number and name, its recent form (the runner's FORM
    /// metadata, e.g. "1-32P") and jockey / trainer. The callers open it only for runners with
    /// form.
    /// </summary>
    public partial class HorseForm : Form
    {
        public HorseForm(BaseForm parentForm, Selection selection)
        {
            InitializeComponent();

            this.Text = selection.NameComplete;
            this.nameLabel.Text = selection.NameText;
            this.formLabel.Text = "Form: " + selection.Form;
            this.infoLabel.Text = selection.Info;
            this.silkPictureBox.Image = selection.Image;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
