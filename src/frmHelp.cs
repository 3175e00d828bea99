/*
 * Shows a help picture from the file at Program.helpFile, stretched to fill the form, and places
 * the form in the middle of the screen it opens on. The Load handler sets the icon, the image and
 * the position, and Dispose releases the image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace C17MultiProgrammer
{
    public class frmHelp : Form
    {
        private System.ComponentModel.IContainer components;

        public frmHelp()
        {
            InitializeComponent();
        }

        private void frmHelp_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.AppIcon;
            Screen myScreen = Screen.FromControl(this);
            int screenHeight, screenWidth, formTop, formLeft;

            screenHeight = myScreen.Bounds.Height;
            screenWidth = myScreen.Bounds.Width;

            // If the file is missing, the form opens with no picture and no error.
            if (File.Exists(Program.helpFile))
            {
                this.BackgroundImage = Image.FromFile(Program.helpFile);
                this.BackgroundImageLayout = ImageLayout.Stretch;
            }

            // Centering uses the screen size and the outer form size, e.g. a 1080-pixel screen and
            // a 600-pixel form give a top of 240.
            formTop = (screenHeight - this.Height) / 2;
            formLeft = (screenWidth - this.Width) / 2;

            this.Top = formTop;
            this.Left = formLeft;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The help image holds its file open until it is disposed
            if (disposing && this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Manual start position leaves placement to the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(784, 561);
            this.Font = new Font("Arial", 9.75F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "frmHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Help";
            this.Load += new EventHandler(this.frmHelp_Load);
            this.ResumeLayout(false);
        }
    }
}
