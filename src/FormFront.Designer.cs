namespace CylaVio
{
    partial class FormFront
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PB1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PB1)).BeginInit();
            this.SuspendLayout();
            // 
            // PB1
            // 
            this.PB1.BackColor = System.Drawing.Color.Linen;
            this.PB1.Location = new System.Drawing.Point(0, 0);
            this.PB1.Margin = new System.Windows.Forms.Padding(0);
            this.PB1.Name = "PB1";
            this.PB1.Size = new System.Drawing.Size(100, 100);
            this.PB1.TabIndex = 0;
            this.PB1.TabStop = false;
            this.PB1.Click += new System.EventHandler(this.PB1_Click);
            this.PB1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PB1_MouseDown);
            this.PB1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PB1_MouseMove);
            this.PB1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PB1_MouseUp);
            // 
            // FormFront
            // 
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.Linen;
            this.ClientSize = new System.Drawing.Size(315, 172);
            this.Controls.Add(this.PB1);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormFront";
            this.Opacity = 0.01D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.FormFront_Activated);
            this.Deactivate += new System.EventHandler(this.FormFront_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFront_FormClosed);
            this.SizeChanged += new System.EventHandler(this.FormFront_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFront_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormFront_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.PB1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PictureBox PB1;
    }
}
