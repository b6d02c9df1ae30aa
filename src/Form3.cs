/*
 * Shows a fixed-size window whose single label fills it with a victory message and the score taken
 * from the Form1 passed in.
 */
using System.Windows.Forms;

namespace OOPs {
    /// <summary>
    /// Victory window shown once all three rounds are cleared, with the final score. Closing it closes Form1, which ends the program.
    /// </summary>
    public class Form3 : Form {
        private Form1 f1;
        private System.Windows.Forms.Label ResultLabel;

        public Form3(Form1 f1) {
            this.f1 = f1;
            InitializeComponent();
            // InitializeComponent must run first, since it creates the label, and the score is
            // read just this once.
            ResultLabel.Text = "All three rounds cleared\nScore: " + f1.mainCharacter.score;
        }

        private void Form3_FormClosed(object sender, FormClosedEventArgs e) {
            f1.Close();
        }

        private void InitializeComponent() {
            this.ResultLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ResultLabel
            // 
            this.ResultLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultLabel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 15F);
            this.ResultLabel.Name = "ResultLabel";
            this.ResultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form3
            // 
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.ResultLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form3";
            this.Text = "Victory";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form3_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
