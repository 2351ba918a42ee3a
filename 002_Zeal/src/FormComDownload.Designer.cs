using System;

namespace Zeal
{
    partial class FormComDownload
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormComDownload));
            this.labelWriteRegisterMap = new System.Windows.Forms.Label();
            this.labelWriteGroup = new System.Windows.Forms.Label();
            this.labelDetect = new System.Windows.Forms.Label();
            this.labelCompile = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelSetSystemRegister = new System.Windows.Forms.Label();
            this.labelVerification = new System.Windows.Forms.Label();
            this.labelDone = new System.Windows.Forms.Label();
            this.timer1_FormComDownload = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelWriteRegisterMap
            // 
            this.labelWriteRegisterMap.AutoSize = true;
            this.labelWriteRegisterMap.Location = new System.Drawing.Point(35, 200);
            this.labelWriteRegisterMap.Name = "labelWriteRegisterMap";
            this.labelWriteRegisterMap.Size = new System.Drawing.Size(209, 15);
            this.labelWriteRegisterMap.TabIndex = 9;
            this.labelWriteRegisterMap.Text = "- Writing the Register Map Data ...";
            // 
            // labelWriteGroup
            // 
            this.labelWriteGroup.AutoSize = true;
            this.labelWriteGroup.Location = new System.Drawing.Point(35, 150);
            this.labelWriteGroup.Name = "labelWriteGroup";
            this.labelWriteGroup.Size = new System.Drawing.Size(168, 15);
            this.labelWriteGroup.TabIndex = 8;
            this.labelWriteGroup.Text = "- Writing the Group Data ...";
            // 
            // labelDetect
            // 
            this.labelDetect.AutoSize = true;
            this.labelDetect.Location = new System.Drawing.Point(35, 100);
            this.labelDetect.Name = "labelDetect";
            this.labelDetect.Size = new System.Drawing.Size(256, 15);
            this.labelDetect.TabIndex = 7;
            this.labelDetect.Text = "- Detecting a Communication Converter ...";
            // 
            // labelCompile
            // 
            this.labelCompile.AutoSize = true;
            this.labelCompile.Location = new System.Drawing.Point(35, 50);
            this.labelCompile.Name = "labelCompile";
            this.labelCompile.Size = new System.Drawing.Size(89, 15);
            this.labelCompile.TabIndex = 6;
            this.labelCompile.Text = "- Compiling ...";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(14, 404);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(455, 40);
            this.progressBar1.TabIndex = 12;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(355, 480);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(112, 40);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(233, 480);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(112, 40);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelSetSystemRegister
            // 
            this.labelSetSystemRegister.AutoSize = true;
            this.labelSetSystemRegister.Location = new System.Drawing.Point(35, 250);
            this.labelSetSystemRegister.Name = "labelSetSystemRegister";
            this.labelSetSystemRegister.Size = new System.Drawing.Size(230, 15);
            this.labelSetSystemRegister.TabIndex = 13;
            this.labelSetSystemRegister.Text = "- Setting the System Data Register ...";
            // 
            // labelVerification
            // 
            this.labelVerification.AutoSize = true;
            this.labelVerification.Location = new System.Drawing.Point(35, 300);
            this.labelVerification.Name = "labelVerification";
            this.labelVerification.Size = new System.Drawing.Size(96, 15);
            this.labelVerification.TabIndex = 14;
            this.labelVerification.Text = "- Verification ...";
            // 
            // labelDone
            // 
            this.labelDone.AutoSize = true;
            this.labelDone.Location = new System.Drawing.Point(35, 350);
            this.labelDone.Name = "labelDone";
            this.labelDone.Size = new System.Drawing.Size(46, 15);
            this.labelDone.TabIndex = 15;
            this.labelDone.Text = "- Done";
            // 
            // timer1_FormComDownload
            // 
            this.timer1_FormComDownload.Tick += new System.EventHandler(this.timer1_FormComDownload_Tick);
            // 
            // FormComDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 531);
            this.ControlBox = false;
            this.Controls.Add(this.labelDone);
            this.Controls.Add(this.labelVerification);
            this.Controls.Add(this.labelSetSystemRegister);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelWriteRegisterMap);
            this.Controls.Add(this.labelWriteGroup);
            this.Controls.Add(this.labelDetect);
            this.Controls.Add(this.labelCompile);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormComDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormComDownload_FormClosing);
            this.SizeChanged += new System.EventHandler(this.FormComDownload_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelWriteRegisterMap;
        private System.Windows.Forms.Label labelWriteGroup;
        private System.Windows.Forms.Label labelDetect;
        private System.Windows.Forms.Label labelCompile;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelSetSystemRegister;
        private System.Windows.Forms.Label labelVerification;
        private System.Windows.Forms.Label labelDone;
        private System.Windows.Forms.Timer timer1_FormComDownload;
    }
}
