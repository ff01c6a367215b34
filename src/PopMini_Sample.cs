/*
 * Borderless preview of the mini popup, coloured from the settings form that owns it, and closed
 * by a click on the form or its label.
 */
using System;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    // ミニポップアップの見本（設定画面で選んだ色と透明度）
    public partial class PopMini_Sample : Form
    {
        public PopMini_Sample()
        {
            InitializeComponent();
        }

        private void PopMini_Sample_Load(object sender, EventArgs e)
        {
            // Owner must be a Settei set before the form is shown, or this cast fails. The label's
            // text takes the form's background colour, so it stands against the label's own box
            // colour.
            Settei owner = (Settei)Owner;
            this.BackColor = owner.txt_backColor.BackColor;
            lbl_sample.BackColor = owner.txt_foreColor.BackColor;
            lbl_sample.ForeColor = owner.txt_backColor.BackColor;
        }

        private void PopMini_Sample_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
