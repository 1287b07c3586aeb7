using System.Drawing;
using System.Windows.Forms;

namespace Demo.WindowsForms.Forms
{
    /// <summary>
    /// Licence dialog shown before another map type is used: the text goes into richTextBox1,
    /// Accept closes it with DialogResult.Yes and Decline with DialogResult.No.
    /// </summary>
    public class Message : Form
    {
        public RichTextBox richTextBox1;
        private Button buttonAccept;
        private Button buttonDecline;

        public Message()
        {
            this.richTextBox1 = new RichTextBox();
            this.buttonAccept = new Button();
            this.buttonDecline = new Button();
            this.SuspendLayout();

            this.richTextBox1.Location = new Point(12, 12);
            this.richTextBox1.Size = new Size(560, 380);
            this.richTextBox1.ReadOnly = true;

            this.buttonAccept.Location = new Point(386, 404);
            this.buttonAccept.Size = new Size(90, 28);
            this.buttonAccept.Text = "Accept";
            this.buttonAccept.DialogResult = DialogResult.Yes;

            this.buttonDecline.Location = new Point(482, 404);
            this.buttonDecline.Size = new Size(90, 28);
            this.buttonDecline.Text = "Decline";
            this.buttonDecline.DialogResult = DialogResult.No;

            this.ClientSize = new Size(584, 444);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonDecline);
            this.AcceptButton = this.buttonAccept;
            this.CancelButton = this.buttonDecline;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "License";
            this.ResumeLayout(false);
        }
    }
}
