namespace MK71
{
    partial class MK71ConnectionInterfaceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK71ConnectionInterfaceForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLoadFromModule = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveToModule = new System.Windows.Forms.ToolStripButton();
            this.panelInterfaceRS485 = new System.Windows.Forms.Panel();
            this.labelRSAddress = new System.Windows.Forms.Label();
            this.textBoxRSAddress = new System.Windows.Forms.TextBox();
            this.comboBoxRSSpeed = new System.Windows.Forms.ComboBox();
            this.RSSpeed = new System.Windows.Forms.Label();
            this.checkBoxRSOneWriteCommand = new System.Windows.Forms.CheckBox();
            this.checkBoxRSChangeEnabled = new System.Windows.Forms.CheckBox();
            this.checkBoxRSEnabled = new System.Windows.Forms.CheckBox();
            this.checkBoxCANEnabled = new System.Windows.Forms.CheckBox();
            this.panelInterfaceCAN = new System.Windows.Forms.Panel();
            this.checkBoxCANBasicDataOut4 = new System.Windows.Forms.CheckBox();
            this.checkBoxCANBasicDataOut3 = new System.Windows.Forms.CheckBox();
            this.checkBoxCANBasicDataOut2 = new System.Windows.Forms.CheckBox();
            this.numericUpDownCANBasicTime = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCANBasicDataOut1 = new System.Windows.Forms.CheckBox();
            this.labelCANBasicTime = new System.Windows.Forms.Label();
            this.labelCANBasicAddress = new System.Windows.Forms.Label();
            this.textBoxCANBasicAddress = new System.Windows.Forms.TextBox();
            this.comboBoxCANSpeed = new System.Windows.Forms.ComboBox();
            this.labelCANSpeed = new System.Windows.Forms.Label();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bAccept = new System.Windows.Forms.Button();
            this.tLogicMatrixBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.interfRS485BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip.SuspendLayout();
            this.panelInterfaceRS485.SuspendLayout();
            this.panelInterfaceCAN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCANBasicTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tLogicMatrixBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interfRS485BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLoadFromModule,
            this.toolStripButtonSaveToModule});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonLoadFromModule
            // 
            this.toolStripButtonLoadFromModule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLoadFromModule.Image = global::MK71.Properties.Resources.arrowdown_green16_h;
            resources.ApplyResources(this.toolStripButtonLoadFromModule, "toolStripButtonLoadFromModule");
            this.toolStripButtonLoadFromModule.Name = "toolStripButtonLoadFromModule";
            this.toolStripButtonLoadFromModule.Click += new System.EventHandler(this.toolStripButtonLoadFromModule_Click);
            // 
            // toolStripButtonSaveToModule
            // 
            this.toolStripButtonSaveToModule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveToModule.Image = global::MK71.Properties.Resources.arrowup_green16_h;
            resources.ApplyResources(this.toolStripButtonSaveToModule, "toolStripButtonSaveToModule");
            this.toolStripButtonSaveToModule.Name = "toolStripButtonSaveToModule";
            this.toolStripButtonSaveToModule.Click += new System.EventHandler(this.toolStripButtonSaveToModule_Click);
            // 
            // panelInterfaceRS485
            // 
            resources.ApplyResources(this.panelInterfaceRS485, "panelInterfaceRS485");
            this.panelInterfaceRS485.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInterfaceRS485.Controls.Add(this.labelRSAddress);
            this.panelInterfaceRS485.Controls.Add(this.textBoxRSAddress);
            this.panelInterfaceRS485.Controls.Add(this.comboBoxRSSpeed);
            this.panelInterfaceRS485.Controls.Add(this.RSSpeed);
            this.panelInterfaceRS485.Controls.Add(this.checkBoxRSOneWriteCommand);
            this.panelInterfaceRS485.Controls.Add(this.checkBoxRSChangeEnabled);
            this.panelInterfaceRS485.Name = "panelInterfaceRS485";
            // 
            // labelRSAddress
            // 
            resources.ApplyResources(this.labelRSAddress, "labelRSAddress");
            this.labelRSAddress.Name = "labelRSAddress";
            // 
            // textBoxRSAddress
            // 
            resources.ApplyResources(this.textBoxRSAddress, "textBoxRSAddress");
            this.textBoxRSAddress.Name = "textBoxRSAddress";
            this.textBoxRSAddress.TextChanged += new System.EventHandler(this.DataChange);
            this.textBoxRSAddress.Leave += new System.EventHandler(this.CheckByte);
            this.textBoxRSAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressUInt);
            // 
            // comboBoxRSSpeed
            // 
            this.comboBoxRSSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRSSpeed.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRSSpeed, "comboBoxRSSpeed");
            this.comboBoxRSSpeed.Name = "comboBoxRSSpeed";
            this.comboBoxRSSpeed.SelectedIndexChanged += new System.EventHandler(this.DataChange);
            // 
            // RSSpeed
            // 
            resources.ApplyResources(this.RSSpeed, "RSSpeed");
            this.RSSpeed.Name = "RSSpeed";
            // 
            // checkBoxRSOneWriteCommand
            // 
            resources.ApplyResources(this.checkBoxRSOneWriteCommand, "checkBoxRSOneWriteCommand");
            this.checkBoxRSOneWriteCommand.Name = "checkBoxRSOneWriteCommand";
            this.checkBoxRSOneWriteCommand.UseVisualStyleBackColor = true;
            this.checkBoxRSOneWriteCommand.CheckedChanged += new System.EventHandler(this.DataChange);
            // 
            // checkBoxRSChangeEnabled
            // 
            resources.ApplyResources(this.checkBoxRSChangeEnabled, "checkBoxRSChangeEnabled");
            this.checkBoxRSChangeEnabled.Name = "checkBoxRSChangeEnabled";
            this.checkBoxRSChangeEnabled.UseVisualStyleBackColor = true;
            this.checkBoxRSChangeEnabled.CheckedChanged += new System.EventHandler(this.DataChange);
            // 
            // checkBoxRSEnabled
            // 
            resources.ApplyResources(this.checkBoxRSEnabled, "checkBoxRSEnabled");
            this.checkBoxRSEnabled.Name = "checkBoxRSEnabled";
            this.checkBoxRSEnabled.UseVisualStyleBackColor = true;
            this.checkBoxRSEnabled.CheckedChanged += new System.EventHandler(this.checkBoxRSEnabled_CheckedChanged);
            // 
            // checkBoxCANEnabled
            // 
            resources.ApplyResources(this.checkBoxCANEnabled, "checkBoxCANEnabled");
            this.checkBoxCANEnabled.Name = "checkBoxCANEnabled";
            this.checkBoxCANEnabled.UseVisualStyleBackColor = true;
            this.checkBoxCANEnabled.CheckedChanged += new System.EventHandler(this.checkBoxCANEnabled_CheckedChanged);
            // 
            // panelInterfaceCAN
            // 
            resources.ApplyResources(this.panelInterfaceCAN, "panelInterfaceCAN");
            this.panelInterfaceCAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInterfaceCAN.Controls.Add(this.checkBoxCANBasicDataOut4);
            this.panelInterfaceCAN.Controls.Add(this.checkBoxCANBasicDataOut3);
            this.panelInterfaceCAN.Controls.Add(this.checkBoxCANBasicDataOut2);
            this.panelInterfaceCAN.Controls.Add(this.numericUpDownCANBasicTime);
            this.panelInterfaceCAN.Controls.Add(this.checkBoxCANBasicDataOut1);
            this.panelInterfaceCAN.Controls.Add(this.labelCANBasicTime);
            this.panelInterfaceCAN.Controls.Add(this.labelCANBasicAddress);
            this.panelInterfaceCAN.Controls.Add(this.textBoxCANBasicAddress);
            this.panelInterfaceCAN.Controls.Add(this.comboBoxCANSpeed);
            this.panelInterfaceCAN.Controls.Add(this.labelCANSpeed);
            this.panelInterfaceCAN.Name = "panelInterfaceCAN";
            // 
            // checkBoxCANBasicDataOut4
            // 
            resources.ApplyResources(this.checkBoxCANBasicDataOut4, "checkBoxCANBasicDataOut4");
            this.checkBoxCANBasicDataOut4.Name = "checkBoxCANBasicDataOut4";
            this.checkBoxCANBasicDataOut4.UseVisualStyleBackColor = true;
            this.checkBoxCANBasicDataOut4.CheckedChanged += new System.EventHandler(this.DataChange);
            // 
            // checkBoxCANBasicDataOut3
            // 
            resources.ApplyResources(this.checkBoxCANBasicDataOut3, "checkBoxCANBasicDataOut3");
            this.checkBoxCANBasicDataOut3.Name = "checkBoxCANBasicDataOut3";
            this.checkBoxCANBasicDataOut3.UseVisualStyleBackColor = true;
            this.checkBoxCANBasicDataOut3.CheckedChanged += new System.EventHandler(this.DataChange);
            // 
            // checkBoxCANBasicDataOut2
            // 
            resources.ApplyResources(this.checkBoxCANBasicDataOut2, "checkBoxCANBasicDataOut2");
            this.checkBoxCANBasicDataOut2.Name = "checkBoxCANBasicDataOut2";
            this.checkBoxCANBasicDataOut2.UseVisualStyleBackColor = true;
            this.checkBoxCANBasicDataOut2.CheckedChanged += new System.EventHandler(this.DataChange);
            // 
            // numericUpDownCANBasicTime
            // 
            this.numericUpDownCANBasicTime.DecimalPlaces = 1;
            this.numericUpDownCANBasicTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDownCANBasicTime, "numericUpDownCANBasicTime");
            this.numericUpDownCANBasicTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.numericUpDownCANBasicTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownCANBasicTime.Name = "numericUpDownCANBasicTime";
            this.numericUpDownCANBasicTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownCANBasicTime.ValueChanged += new System.EventHandler(this.DataChange);
            // 
            // checkBoxCANBasicDataOut1
            // 
            resources.ApplyResources(this.checkBoxCANBasicDataOut1, "checkBoxCANBasicDataOut1");
            this.checkBoxCANBasicDataOut1.Name = "checkBoxCANBasicDataOut1";
            this.checkBoxCANBasicDataOut1.UseVisualStyleBackColor = true;
            this.checkBoxCANBasicDataOut1.CheckedChanged += new System.EventHandler(this.DataChange);
            // 
            // labelCANBasicTime
            // 
            resources.ApplyResources(this.labelCANBasicTime, "labelCANBasicTime");
            this.labelCANBasicTime.Name = "labelCANBasicTime";
            // 
            // labelCANBasicAddress
            // 
            resources.ApplyResources(this.labelCANBasicAddress, "labelCANBasicAddress");
            this.labelCANBasicAddress.Name = "labelCANBasicAddress";
            // 
            // textBoxCANBasicAddress
            // 
            resources.ApplyResources(this.textBoxCANBasicAddress, "textBoxCANBasicAddress");
            this.textBoxCANBasicAddress.Name = "textBoxCANBasicAddress";
            this.textBoxCANBasicAddress.TextChanged += new System.EventHandler(this.DataChange);
            this.textBoxCANBasicAddress.Leave += new System.EventHandler(this.CheckUInt16);
            this.textBoxCANBasicAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressUInt);
            // 
            // comboBoxCANSpeed
            // 
            this.comboBoxCANSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCANSpeed.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCANSpeed, "comboBoxCANSpeed");
            this.comboBoxCANSpeed.Name = "comboBoxCANSpeed";
            this.comboBoxCANSpeed.SelectedIndexChanged += new System.EventHandler(this.DataChange);
            // 
            // labelCANSpeed
            // 
            resources.ApplyResources(this.labelCANSpeed, "labelCANSpeed");
            this.labelCANSpeed.Name = "labelCANSpeed";
            // 
            // bOk
            // 
            resources.ApplyResources(this.bOk, "bOk");
            this.bOk.Name = "bOk";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            resources.ApplyResources(this.bCancel, "bCancel");
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Name = "bCancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bAccept
            // 
            resources.ApplyResources(this.bAccept, "bAccept");
            this.bAccept.Name = "bAccept";
            this.bAccept.UseVisualStyleBackColor = true;
            this.bAccept.Click += new System.EventHandler(this.bAccept_Click);
            // 
            // tLogicMatrixBindingSource
            // 
            this.tLogicMatrixBindingSource.DataSource = typeof(SystemSettings.TLogicMatrix);
            // 
            // interfRS485BindingSource
            // 
            this.interfRS485BindingSource.DataSource = typeof(MK71.InterfRS485);
            // 
            // MK71ConnectionInterfaceForm
            // 
            this.AcceptButton = this.bAccept;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bAccept);
            this.Controls.Add(this.checkBoxCANEnabled);
            this.Controls.Add(this.panelInterfaceCAN);
            this.Controls.Add(this.checkBoxRSEnabled);
            this.Controls.Add(this.panelInterfaceRS485);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MK71ConnectionInterfaceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MK71ConnectionInterfaceForm_Load);
            this.VisibleChanged += new System.EventHandler(this.MK71ConnectionInterfaceForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MK71ConnectionInterfaceForm_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelInterfaceRS485.ResumeLayout(false);
            this.panelInterfaceRS485.PerformLayout();
            this.panelInterfaceCAN.ResumeLayout(false);
            this.panelInterfaceCAN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCANBasicTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tLogicMatrixBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interfRS485BindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public InterfRS485 interfRS485 = new InterfRS485();
        public InterfCAN interfCAN = new InterfCAN();

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.Panel panelInterfaceRS485;
        private System.Windows.Forms.CheckBox checkBoxRSEnabled;
        private System.Windows.Forms.CheckBox checkBoxRSChangeEnabled;
        private System.Windows.Forms.CheckBox checkBoxRSOneWriteCommand;
        private System.Windows.Forms.ComboBox comboBoxRSSpeed;
        private System.Windows.Forms.Label RSSpeed;
        private System.Windows.Forms.Label labelRSAddress;
        private System.Windows.Forms.TextBox textBoxRSAddress;
        private System.Windows.Forms.CheckBox checkBoxCANEnabled;
        private System.Windows.Forms.Panel panelInterfaceCAN;
        private System.Windows.Forms.Label labelCANBasicAddress;
        private System.Windows.Forms.ComboBox comboBoxCANSpeed;
        private System.Windows.Forms.Label labelCANSpeed;
        private System.Windows.Forms.CheckBox checkBoxCANBasicDataOut1;
        private System.Windows.Forms.Label labelCANBasicTime;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bAccept;
        private System.Windows.Forms.NumericUpDown numericUpDownCANBasicTime;
        private System.Windows.Forms.TextBox textBoxCANBasicAddress;
        private System.Windows.Forms.CheckBox checkBoxCANBasicDataOut4;
        private System.Windows.Forms.CheckBox checkBoxCANBasicDataOut3;
        private System.Windows.Forms.CheckBox checkBoxCANBasicDataOut2;
        private System.Windows.Forms.BindingSource tLogicMatrixBindingSource;
        private System.Windows.Forms.BindingSource interfRS485BindingSource;
        private System.Windows.Forms.ToolStripButton toolStripButtonLoadFromModule;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveToModule;
        private System.Windows.Forms.ToolTip m_ToolTipRSAddress;
        private System.Windows.Forms.ToolTip m_ToolTipCANAddress;
    }
}
