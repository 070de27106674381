/*
 * A borderless, fixed-size, topmost promotional window with two purchase image buttons, a close
 * button and a check box. All three click handlers first store the inverse of the check box in
 * ShowPromoSetting, so a ticked box stores false. The purchase handlers then open a web page, and
 * every handler closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.Properties;
using log4net;

namespace CALTADEX.WindowsApp {
    public class PromoForm : Form {

        private IContainer components;
        private CheckBox showCheckBox;
        private ImageButton closeButton;
        private ImageButton imageButton1;
        private ImageButton imageButton2;

        public PromoForm() {
            InitializeComponent();
        }

        private void closeButton_Click(object sender, EventArgs e) {
            Settings.Default.ShowPromoSetting = !showCheckBox.Checked;
            this.Close();
        }

        private void imageButton1_Click(object sender, EventArgs e) {
            Settings.Default.ShowPromoSetting = !showCheckBox.Checked;
            // The address goes to the shell, which opens it with the default handler before the
            // form closes.
            System.Diagnostics.Process.Start("http://www.promo-shop.example/subscrever/vitalicio/");
            this.Close();
        }

        private void imageButton2_Click(object sender, EventArgs e) {
            Settings.Default.ShowPromoSetting = !showCheckBox.Checked;
            System.Diagnostics.Process.Start("http://www.promo-shop.example/subscrever/vitalicioplus/");
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            // The container is disposed only on an explicit Dispose, not during finalization.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the image buttons' setup. Setting the minimum and maximum
        /// sizes equal to ClientSize locks the window at 740 by 573.
        /// </summary>
        private void InitializeComponent() {
            this.showCheckBox = new CheckBox();
            this.imageButton2 = new ImageButton();
            this.imageButton1 = new ImageButton();
            this.closeButton = new ImageButton();
            ((ISupportInitialize)this.imageButton2).BeginInit();
            ((ISupportInitialize)this.imageButton1).BeginInit();
            ((ISupportInitialize)this.closeButton).BeginInit();
            this.SuspendLayout();
            // 
            // showCheckBox
            // 
            this.showCheckBox.AutoSize = true;
            this.showCheckBox.BackColor = Color.Transparent;
            this.showCheckBox.ForeColor = Color.White;
            this.showCheckBox.ImeMode = ImeMode.NoControl;
            this.showCheckBox.Location = new Point(445, 530);
            this.showCheckBox.Name = "showCheckBox";
            this.showCheckBox.RightToLeft = RightToLeft.Yes;
            this.showCheckBox.Size = new Size(269, 21);
            this.showCheckBox.TabIndex = 45;
            this.showCheckBox.Text = "Não voltar a mostrar esta mensagem";
            this.showCheckBox.UseVisualStyleBackColor = false;
            // 
            // imageButton2
            // 
            this.imageButton2.BackColor = Color.Transparent;
            this.imageButton2.Cursor = Cursors.Hand;
            this.imageButton2.DialogResult = DialogResult.None;
            this.imageButton2.DownImage = null;
            this.imageButton2.HoverImage = Resources.btnCompra_hv;
            this.imageButton2.Location = new Point(445, 460);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.NormalImage = Resources.btnCompra;
            this.imageButton2.Size = new Size(177, 55);
            this.imageButton2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imageButton2.TabIndex = 48;
            this.imageButton2.TabStop = false;
            this.imageButton2.TextColor = Color.Black;
            this.imageButton2.Click += new EventHandler(this.imageButton2_Click);
            // 
            // imageButton1
            // 
            this.imageButton1.BackColor = Color.Transparent;
            this.imageButton1.Cursor = Cursors.Hand;
            this.imageButton1.DialogResult = DialogResult.None;
            this.imageButton1.DownImage = null;
            this.imageButton1.HoverImage = Resources.btnCompra_hv;
            this.imageButton1.Location = new Point(120, 460);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.NormalImage = Resources.btnCompra;
            this.imageButton1.Size = new Size(177, 55);
            this.imageButton1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imageButton1.TabIndex = 47;
            this.imageButton1.TabStop = false;
            this.imageButton1.TextColor = Color.Black;
            this.imageButton1.Click += new EventHandler(this.imageButton1_Click);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = Color.Transparent;
            this.closeButton.Cursor = Cursors.Hand;
            this.closeButton.DialogResult = DialogResult.None;
            this.closeButton.DownImage = null;
            this.closeButton.HoverImage = Resources.close_hv;
            this.closeButton.Location = new Point(693, 17);
            this.closeButton.Name = "closeButton";
            this.closeButton.NormalImage = Resources.close1;
            this.closeButton.Size = new Size(31, 31);
            this.closeButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.closeButton.TabIndex = 46;
            this.closeButton.TabStop = false;
            this.closeButton.TextColor = Color.Black;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // PromoForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImage = Resources.imagem_fundo;
            this.ClientSize = new Size(740, 573);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.showCheckBox);
            this.Font = new Font("Arial", 11.25f);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(740, 573);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(740, 573);
            this.Name = "PromoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((ISupportInitialize)this.imageButton2).EndInit();
            ((ISupportInitialize)this.imageButton1).EndInit();
            ((ISupportInitialize)this.closeButton).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
