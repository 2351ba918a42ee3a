using System.Drawing;
using System.Windows.Forms;


namespace Zeal
{
    partial class FormComparedResult
    {

        private System.ComponentModel.IContainer components = null;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormComparedResult));
            this.groupBoxDataMap = new System.Windows.Forms.GroupBox();
            this.label122 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.labelRegisterMap = new System.Windows.Forms.Label();
            this.labelGroupData = new System.Windows.Forms.Label();
            this.groupBoxSystemData = new System.Windows.Forms.GroupBox();
            this.label224 = new System.Windows.Forms.Label();
            this.label223 = new System.Windows.Forms.Label();
            this.labelSlaveMapMethod = new System.Windows.Forms.Label();
            this.labelAddressBias = new System.Windows.Forms.Label();
            this.label222 = new System.Windows.Forms.Label();
            this.label221 = new System.Windows.Forms.Label();
            this.labelRegStart = new System.Windows.Forms.Label();
            this.labelRegType = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxDataMap.SuspendLayout();
            this.groupBoxSystemData.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDataMap
            // 
            this.groupBoxDataMap.Controls.Add(this.label122);
            this.groupBoxDataMap.Controls.Add(this.label121);
            this.groupBoxDataMap.Controls.Add(this.labelRegisterMap);
            this.groupBoxDataMap.Controls.Add(this.labelGroupData);
            this.groupBoxDataMap.Location = new System.Drawing.Point(14, 15);
            this.groupBoxDataMap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxDataMap.Name = "groupBoxDataMap";
            this.groupBoxDataMap.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxDataMap.Size = new System.Drawing.Size(455, 159);
            this.groupBoxDataMap.TabIndex = 0;
            this.groupBoxDataMap.TabStop = false;
            this.groupBoxDataMap.Text = "Data Map";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(327, 100);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(41, 15);
            this.label122.TabIndex = 3;
            this.label122.Text = "Same";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(327, 50);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(41, 15);
            this.label121.TabIndex = 2;
            this.label121.Text = "Same";
            // 
            // labelRegisterMap
            // 
            this.labelRegisterMap.AutoSize = true;
            this.labelRegisterMap.Location = new System.Drawing.Point(35, 100);
            this.labelRegisterMap.Name = "labelRegisterMap";
            this.labelRegisterMap.Size = new System.Drawing.Size(115, 15);
            this.labelRegisterMap.TabIndex = 1;
            this.labelRegisterMap.Text = "Register Map Data";
            // 
            // labelGroupData
            // 
            this.labelGroupData.AutoSize = true;
            this.labelGroupData.Location = new System.Drawing.Point(35, 50);
            this.labelGroupData.Name = "labelGroupData";
            this.labelGroupData.Size = new System.Drawing.Size(74, 15);
            this.labelGroupData.TabIndex = 0;
            this.labelGroupData.Text = "Group Data";
            // 
            // groupBoxSystemData
            // 
            this.groupBoxSystemData.Controls.Add(this.label224);
            this.groupBoxSystemData.Controls.Add(this.label223);
            this.groupBoxSystemData.Controls.Add(this.labelSlaveMapMethod);
            this.groupBoxSystemData.Controls.Add(this.labelAddressBias);
            this.groupBoxSystemData.Controls.Add(this.label222);
            this.groupBoxSystemData.Controls.Add(this.label221);
            this.groupBoxSystemData.Controls.Add(this.labelRegStart);
            this.groupBoxSystemData.Controls.Add(this.labelRegType);
            this.groupBoxSystemData.Location = new System.Drawing.Point(14, 181);
            this.groupBoxSystemData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxSystemData.Name = "groupBoxSystemData";
            this.groupBoxSystemData.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxSystemData.Size = new System.Drawing.Size(455, 281);
            this.groupBoxSystemData.TabIndex = 1;
            this.groupBoxSystemData.TabStop = false;
            this.groupBoxSystemData.Text = "System Data Register and Address Bias";
            // 
            // label224
            // 
            this.label224.AutoSize = true;
            this.label224.Location = new System.Drawing.Point(327, 200);
            this.label224.Name = "label224";
            this.label224.Size = new System.Drawing.Size(41, 15);
            this.label224.TabIndex = 11;
            this.label224.Text = "Same";
            // 
            // label223
            // 
            this.label223.AutoSize = true;
            this.label223.Location = new System.Drawing.Point(327, 150);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(41, 15);
            this.label223.TabIndex = 10;
            this.label223.Text = "Same";
            // 
            // labelSlaveMapMethod
            // 
            this.labelSlaveMapMethod.AutoSize = true;
            this.labelSlaveMapMethod.Location = new System.Drawing.Point(35, 200);
            this.labelSlaveMapMethod.Name = "labelSlaveMapMethod";
            this.labelSlaveMapMethod.Size = new System.Drawing.Size(138, 15);
            this.labelSlaveMapMethod.TabIndex = 9;
            this.labelSlaveMapMethod.Text = "Slave Mapping Method";
            // 
            // labelAddressBias
            // 
            this.labelAddressBias.AutoSize = true;
            this.labelAddressBias.Location = new System.Drawing.Point(35, 150);
            this.labelAddressBias.Name = "labelAddressBias";
            this.labelAddressBias.Size = new System.Drawing.Size(162, 15);
            this.labelAddressBias.TabIndex = 8;
            this.labelAddressBias.Text = "System Data Address Bias";
            // 
            // label222
            // 
            this.label222.AutoSize = true;
            this.label222.Location = new System.Drawing.Point(327, 100);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(41, 15);
            this.label222.TabIndex = 7;
            this.label222.Text = "Same";
            // 
            // label221
            // 
            this.label221.AutoSize = true;
            this.label221.Location = new System.Drawing.Point(327, 50);
            this.label221.Name = "label221";
            this.label221.Size = new System.Drawing.Size(41, 15);
            this.label221.TabIndex = 6;
            this.label221.Text = "Same";
            // 
            // labelRegStart
            // 
            this.labelRegStart.AutoSize = true;
            this.labelRegStart.Location = new System.Drawing.Point(35, 100);
            this.labelRegStart.Name = "labelRegStart";
            this.labelRegStart.Size = new System.Drawing.Size(140, 15);
            this.labelRegStart.TabIndex = 5;
            this.labelRegStart.Text = "Register Start Number";
            // 
            // labelRegType
            // 
            this.labelRegType.AutoSize = true;
            this.labelRegType.Location = new System.Drawing.Point(35, 50);
            this.labelRegType.Name = "labelRegType";
            this.labelRegType.Size = new System.Drawing.Size(87, 15);
            this.labelRegType.TabIndex = 4;
            this.labelRegType.Text = "Register Type";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(381, 484);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 29);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormComparedResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 528);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxSystemData);
            this.Controls.Add(this.groupBoxDataMap);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormComparedResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Comparision Result";
            this.groupBoxDataMap.ResumeLayout(false);
            this.groupBoxDataMap.PerformLayout();
            this.groupBoxSystemData.ResumeLayout(false);
            this.groupBoxSystemData.PerformLayout();
            this.ResumeLayout(false);

        }

        private GroupBox groupBoxDataMap;
        private Label label122;
        private Label label121;
        private Label labelRegisterMap;
        private Label labelGroupData;
        private GroupBox groupBoxSystemData;
        private Label label224;
        private Label label223;
        private Label labelSlaveMapMethod;
        private Label labelAddressBias;
        private Label label222;
        private Label label221;
        private Label labelRegStart;
        private Label labelRegType;
        private Button buttonOK;

    }
}
