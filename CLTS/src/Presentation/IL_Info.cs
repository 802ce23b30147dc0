/*
 * Empty form for interlock information that shows only its title and the icon loaded from its
 * resources.
 */
using System.Windows.Forms;

namespace CLTS.Presentation
{
    public class IL_Info : Form
    {
        private System.ComponentModel.IContainer components;

        public IL_Info()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IL_Info));
            this.SuspendLayout();
            // 
            // IL_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 332);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IL_Info";
            this.Text = "인터락 정보";
            this.ResumeLayout(false);
        }
    }
}
