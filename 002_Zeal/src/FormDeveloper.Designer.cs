namespace Zeal {
    partial class FormDeveloper {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent() {
            this.textBoxPlcMap = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxPlcMap
            // 
            this.textBoxPlcMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPlcMap.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPlcMap.Location = new System.Drawing.Point(0, 0);
            this.textBoxPlcMap.MaxLength = 0;
            this.textBoxPlcMap.Multiline = true;
            this.textBoxPlcMap.Name = "textBoxPlcMap";
            this.textBoxPlcMap.ReadOnly = true;
            this.textBoxPlcMap.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxPlcMap.Size = new System.Drawing.Size(784, 461);
            this.textBoxPlcMap.TabIndex = 0;
            this.textBoxPlcMap.WordWrap = false;
            // 
            // FormDeveloper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.textBoxPlcMap);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormDeveloper";
            this.Text = "Developer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDeveloper_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox textBoxPlcMap;
    }
}
