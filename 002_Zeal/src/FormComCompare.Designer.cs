namespace Zeal
{
    internal partial class FormComCompare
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormComCompare));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelDone = new System.Windows.Forms.Label();
            this.labelCheckSystem = new System.Windows.Forms.Label();
            this.labelCheckMap = new System.Windows.Forms.Label();
            this.labelDetect = new System.Windows.Forms.Label();
            this.timer1_FormComCompare = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(14, 362);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(455, 40);
            this.progressBar1.TabIndex = 15;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(355, 440);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(112, 40);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(233, 440);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(112, 40);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelDone
            // 
            this.labelDone.AutoSize = true;
            this.labelDone.Location = new System.Drawing.Point(35, 200);
            this.labelDone.Name = "labelDone";
            this.labelDone.Size = new System.Drawing.Size(46, 15);
            this.labelDone.TabIndex = 19;
            this.labelDone.Text = "- Done";
            // 
            // labelCheckSystem
            // 
            this.labelCheckSystem.AutoSize = true;
            this.labelCheckSystem.Location = new System.Drawing.Point(35, 150);
            this.labelCheckSystem.Name = "labelCheckSystem";
            this.labelCheckSystem.Size = new System.Drawing.Size(240, 15);
            this.labelCheckSystem.TabIndex = 18;
            this.labelCheckSystem.Text = "- Checking the System Data Register ...";
            // 
            // labelCheckMap
            // 
            this.labelCheckMap.AutoSize = true;
            this.labelCheckMap.Location = new System.Drawing.Point(35, 100);
            this.labelCheckMap.Name = "labelCheckMap";
            this.labelCheckMap.Size = new System.Drawing.Size(315, 15);
            this.labelCheckMap.TabIndex = 17;
            this.labelCheckMap.Text = "- Checking the Register Map Data and Group Data ...";
            // 
            // labelDetect
            // 
            this.labelDetect.AutoSize = true;
            this.labelDetect.Location = new System.Drawing.Point(35, 50);
            this.labelDetect.Name = "labelDetect";
            this.labelDetect.Size = new System.Drawing.Size(256, 15);
            this.labelDetect.TabIndex = 16;
            this.labelDetect.Text = "- Detecting a Communication Converter ...";
            // 
            // timer1_FormComCompare
            // 
            this.timer1_FormComCompare.Tick += new System.EventHandler(this.timer1_FormComCompare_Tick);
            // 
            // FormComCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 490);
            this.ControlBox = false;
            this.Controls.Add(this.labelDone);
            this.Controls.Add(this.labelCheckSystem);
            this.Controls.Add(this.labelCheckMap);
            this.Controls.Add(this.labelDetect);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormComCompare";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compare";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormComCompare_FormClosing);
            this.SizeChanged += new System.EventHandler(this.FormComCompare_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelDone;
        private System.Windows.Forms.Label labelCheckSystem;
        private System.Windows.Forms.Label labelCheckMap;
        private System.Windows.Forms.Label labelDetect;
        private System.Windows.Forms.Timer timer1_FormComCompare;
    }
}
