/*
 * Shows a fixed-size "About" dialog with no maximize or minimize box, holding a title label and a
 * description label whose text is read from the form's resources; the constructor builds the
 * layout through InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace RestartingAutomaton
{
    /// <summary>
    /// Form about.
    /// </summary>
    public class AboutForm : Form
    {
        private Label labelRestartingAutomaton;
        private Label labelDescription;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AboutForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispose the resources.
        /// </summary>
        /// <param name="disposing">Whether it has to dispose managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.labelRestartingAutomaton = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelRestartingAutomaton
            // 
            this.labelRestartingAutomaton.AutoSize = true;
            this.labelRestartingAutomaton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelRestartingAutomaton.Location = new System.Drawing.Point(12, 9);
            this.labelRestartingAutomaton.Name = "labelRestartingAutomaton";
            this.labelRestartingAutomaton.Size = new System.Drawing.Size(328, 37);
            this.labelRestartingAutomaton.TabIndex = 1;
            this.labelRestartingAutomaton.Text = "Restarting Automaton";
            // 
            // labelDescription
            // 
            this.labelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelDescription.Location = new System.Drawing.Point(12, 46);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(470, 162);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = resources.GetString("labelDescription.Text");
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(494, 218);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelRestartingAutomaton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
