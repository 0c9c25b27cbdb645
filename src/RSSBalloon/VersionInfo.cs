/*
 * A fixed-size dialog that shows the executing assembly's version, read when the label is built;
 * OK is also the accept button and ends the dialog with DialogResult.OK.
 */
using System.Reflection;
using System.Windows.Forms;

namespace RSSBalloon
{
    public class VersionInfo : Form
    {
        private Label versionLabel;

        private Button okButton;

        private void InitializeComponent()
        {
            this.versionLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(12, 15);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(200, 20);
            this.versionLabel.Text = "RSSBalloon Version " + getVersion();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(137, 44);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            // 
            // VersionInfo
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(224, 79);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Version";
            this.ResumeLayout(false);
        }

        public VersionInfo()
        {
            this.InitializeComponent();
        }

        public string getVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
