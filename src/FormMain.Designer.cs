namespace CylaVio
{
    partial class FormMain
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
            this.panelStatus = new System.Windows.Forms.Panel();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.buttonSS = new System.Windows.Forms.Button();
            this.buttonRegion = new System.Windows.Forms.Button();
            this.buttonFull = new System.Windows.Forms.Button();
            this.buttonCapture = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonConsole = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelStatus.Location = new System.Drawing.Point(0, 0);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(530, 24);
            this.panelStatus.TabIndex = 0;
            this.panelStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.panelStatus_Paint);
            // 
            // pbHelp
            // 
            this.pbHelp.BackgroundImage = global::CylaVio.Properties.Resources.gradStatus;
            this.pbHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbHelp.Location = new System.Drawing.Point(12, 66);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(505, 240);
            this.pbHelp.TabIndex = 7;
            this.pbHelp.TabStop = false;
            // 
            // buttonSS
            // 
            this.buttonSS.Location = new System.Drawing.Point(12, 32);
            this.buttonSS.Name = "buttonSS";
            this.buttonSS.Size = new System.Drawing.Size(80, 26);
            this.buttonSS.TabIndex = 1;
            this.buttonSS.Text = "Screenshot";
            this.buttonSS.Click += new System.EventHandler(this.buttonSS_Click);
            // 
            // buttonRegion
            // 
            this.buttonRegion.Location = new System.Drawing.Point(97, 32);
            this.buttonRegion.Name = "buttonRegion";
            this.buttonRegion.Size = new System.Drawing.Size(80, 26);
            this.buttonRegion.TabIndex = 2;
            this.buttonRegion.Text = "Region";
            this.buttonRegion.Click += new System.EventHandler(this.buttonRegion_Click);
            // 
            // buttonFull
            // 
            this.buttonFull.Location = new System.Drawing.Point(182, 32);
            this.buttonFull.Name = "buttonFull";
            this.buttonFull.Size = new System.Drawing.Size(80, 26);
            this.buttonFull.TabIndex = 3;
            this.buttonFull.Click += new System.EventHandler(this.buttonFull_Click);
            // 
            // buttonCapture
            // 
            this.buttonCapture.Location = new System.Drawing.Point(267, 32);
            this.buttonCapture.Name = "buttonCapture";
            this.buttonCapture.Size = new System.Drawing.Size(80, 26);
            this.buttonCapture.TabIndex = 4;
            this.buttonCapture.Text = "Capture";
            this.buttonCapture.Click += new System.EventHandler(this.buttonCapture_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(352, 32);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 26);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonConsole
            // 
            this.buttonConsole.Location = new System.Drawing.Point(437, 32);
            this.buttonConsole.Name = "buttonConsole";
            this.buttonConsole.Size = new System.Drawing.Size(80, 26);
            this.buttonConsole.TabIndex = 6;
            this.buttonConsole.Text = "Console";
            this.buttonConsole.Click += new System.EventHandler(this.buttonConsole_Click);
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(530, 318);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.buttonSS);
            this.Controls.Add(this.buttonRegion);
            this.Controls.Add(this.buttonFull);
            this.Controls.Add(this.buttonCapture);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonConsole);
            this.Controls.Add(this.pbHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(40, 40);
            this.Text = "CylaVio";
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelStatus;
        public System.Windows.Forms.PictureBox pbHelp;
        public System.Windows.Forms.Button buttonSS;
        public System.Windows.Forms.Button buttonRegion;
        public System.Windows.Forms.Button buttonFull;
        public System.Windows.Forms.Button buttonCapture;
        public System.Windows.Forms.Button buttonSave;
        public System.Windows.Forms.Button buttonConsole;
    }
}
