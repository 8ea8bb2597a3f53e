namespace MK71
{
    partial class MK71LogicCommutationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK71LogicCommutationForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLoadFromModule = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveToModule = new System.Windows.Forms.ToolStripButton();
            this.panelSystemSettings = new System.Windows.Forms.Panel();
            this.numericUpDownLogicIn_Delay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLogicOffStartUp = new System.Windows.Forms.NumericUpDown();
            this.groupBoxlogicIn_Inver_2 = new System.Windows.Forms.GroupBox();
            this.radioButtonlogicIn_Inver_2_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonlogicIn_Inver_2_0 = new System.Windows.Forms.RadioButton();
            this.groupBoxlogicIn_Inver_1 = new System.Windows.Forms.GroupBox();
            this.radioButtonlogicIn_Inver_1_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonlogicIn_Inver_1_0 = new System.Windows.Forms.RadioButton();
            this.labelLogicIn_Delay = new System.Windows.Forms.Label();
            this.labelLogicOffStartUp = new System.Windows.Forms.Label();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bAccept = new System.Windows.Forms.Button();
            this.panelLogicMatrix = new System.Windows.Forms.Panel();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.labelWarning = new System.Windows.Forms.Label();
            this.labelNumOutput = new System.Windows.Forms.Label();
            this.labelIndex = new System.Windows.Forms.Label();
            this.tLogicElementBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip.SuspendLayout();
            this.panelSystemSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogicIn_Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogicOffStartUp)).BeginInit();
            this.groupBoxlogicIn_Inver_2.SuspendLayout();
            this.groupBoxlogicIn_Inver_1.SuspendLayout();
            this.panelLogicMatrix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tLogicElementBindingSource)).BeginInit();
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
            // panelSystemSettings
            // 
            resources.ApplyResources(this.panelSystemSettings, "panelSystemSettings");
            this.panelSystemSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSystemSettings.Controls.Add(this.numericUpDownLogicIn_Delay);
            this.panelSystemSettings.Controls.Add(this.numericUpDownLogicOffStartUp);
            this.panelSystemSettings.Controls.Add(this.groupBoxlogicIn_Inver_2);
            this.panelSystemSettings.Controls.Add(this.groupBoxlogicIn_Inver_1);
            this.panelSystemSettings.Controls.Add(this.labelLogicIn_Delay);
            this.panelSystemSettings.Controls.Add(this.labelLogicOffStartUp);
            this.panelSystemSettings.Name = "panelSystemSettings";
            // 
            // numericUpDownLogicIn_Delay
            // 
            resources.ApplyResources(this.numericUpDownLogicIn_Delay, "numericUpDownLogicIn_Delay");
            this.numericUpDownLogicIn_Delay.DecimalPlaces = 1;
            this.numericUpDownLogicIn_Delay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLogicIn_Delay.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.numericUpDownLogicIn_Delay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLogicIn_Delay.Name = "numericUpDownLogicIn_Delay";
            this.numericUpDownLogicIn_Delay.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLogicIn_Delay.ValueChanged += new System.EventHandler(this.DataChange);
            // 
            // numericUpDownLogicOffStartUp
            // 
            resources.ApplyResources(this.numericUpDownLogicOffStartUp, "numericUpDownLogicOffStartUp");
            this.numericUpDownLogicOffStartUp.DecimalPlaces = 1;
            this.numericUpDownLogicOffStartUp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLogicOffStartUp.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.numericUpDownLogicOffStartUp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLogicOffStartUp.Name = "numericUpDownLogicOffStartUp";
            this.numericUpDownLogicOffStartUp.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLogicOffStartUp.ValueChanged += new System.EventHandler(this.DataChange);
            // 
            // groupBoxlogicIn_Inver_2
            // 
            this.groupBoxlogicIn_Inver_2.Controls.Add(this.radioButtonlogicIn_Inver_2_1);
            this.groupBoxlogicIn_Inver_2.Controls.Add(this.radioButtonlogicIn_Inver_2_0);
            resources.ApplyResources(this.groupBoxlogicIn_Inver_2, "groupBoxlogicIn_Inver_2");
            this.groupBoxlogicIn_Inver_2.Name = "groupBoxlogicIn_Inver_2";
            this.groupBoxlogicIn_Inver_2.TabStop = false;
            // 
            // radioButtonlogicIn_Inver_2_1
            // 
            resources.ApplyResources(this.radioButtonlogicIn_Inver_2_1, "radioButtonlogicIn_Inver_2_1");
            this.radioButtonlogicIn_Inver_2_1.Name = "radioButtonlogicIn_Inver_2_1";
            this.radioButtonlogicIn_Inver_2_1.UseVisualStyleBackColor = true;
            this.radioButtonlogicIn_Inver_2_1.CheckedChanged += new System.EventHandler(this.DataChange);
            // 
            // radioButtonlogicIn_Inver_2_0
            // 
            resources.ApplyResources(this.radioButtonlogicIn_Inver_2_0, "radioButtonlogicIn_Inver_2_0");
            this.radioButtonlogicIn_Inver_2_0.Checked = true;
            this.radioButtonlogicIn_Inver_2_0.Name = "radioButtonlogicIn_Inver_2_0";
            this.radioButtonlogicIn_Inver_2_0.TabStop = true;
            this.radioButtonlogicIn_Inver_2_0.UseVisualStyleBackColor = true;
            this.radioButtonlogicIn_Inver_2_0.CheckedChanged += new System.EventHandler(this.DataChange);
            // 
            // groupBoxlogicIn_Inver_1
            // 
            this.groupBoxlogicIn_Inver_1.Controls.Add(this.radioButtonlogicIn_Inver_1_1);
            this.groupBoxlogicIn_Inver_1.Controls.Add(this.radioButtonlogicIn_Inver_1_0);
            resources.ApplyResources(this.groupBoxlogicIn_Inver_1, "groupBoxlogicIn_Inver_1");
            this.groupBoxlogicIn_Inver_1.Name = "groupBoxlogicIn_Inver_1";
            this.groupBoxlogicIn_Inver_1.TabStop = false;
            // 
            // radioButtonlogicIn_Inver_1_1
            // 
            resources.ApplyResources(this.radioButtonlogicIn_Inver_1_1, "radioButtonlogicIn_Inver_1_1");
            this.radioButtonlogicIn_Inver_1_1.Name = "radioButtonlogicIn_Inver_1_1";
            this.radioButtonlogicIn_Inver_1_1.UseVisualStyleBackColor = true;
            this.radioButtonlogicIn_Inver_1_1.CheckedChanged += new System.EventHandler(this.DataChange);
            // 
            // radioButtonlogicIn_Inver_1_0
            // 
            resources.ApplyResources(this.radioButtonlogicIn_Inver_1_0, "radioButtonlogicIn_Inver_1_0");
            this.radioButtonlogicIn_Inver_1_0.Checked = true;
            this.radioButtonlogicIn_Inver_1_0.Name = "radioButtonlogicIn_Inver_1_0";
            this.radioButtonlogicIn_Inver_1_0.TabStop = true;
            this.radioButtonlogicIn_Inver_1_0.UseVisualStyleBackColor = true;
            this.radioButtonlogicIn_Inver_1_0.CheckedChanged += new System.EventHandler(this.DataChange);
            // 
            // labelLogicIn_Delay
            // 
            resources.ApplyResources(this.labelLogicIn_Delay, "labelLogicIn_Delay");
            this.labelLogicIn_Delay.Name = "labelLogicIn_Delay";
            // 
            // labelLogicOffStartUp
            // 
            resources.ApplyResources(this.labelLogicOffStartUp, "labelLogicOffStartUp");
            this.labelLogicOffStartUp.Name = "labelLogicOffStartUp";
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
            // panelLogicMatrix
            // 
            resources.ApplyResources(this.panelLogicMatrix, "panelLogicMatrix");
            this.panelLogicMatrix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLogicMatrix.Controls.Add(this.labelAlarm);
            this.panelLogicMatrix.Controls.Add(this.labelWarning);
            this.panelLogicMatrix.Controls.Add(this.labelNumOutput);
            this.panelLogicMatrix.Controls.Add(this.labelIndex);
            this.panelLogicMatrix.Name = "panelLogicMatrix";
            // 
            // labelAlarm
            // 
            resources.ApplyResources(this.labelAlarm, "labelAlarm");
            this.labelAlarm.Name = "labelAlarm";
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // labelNumOutput
            // 
            resources.ApplyResources(this.labelNumOutput, "labelNumOutput");
            this.labelNumOutput.Name = "labelNumOutput";
            // 
            // labelIndex
            // 
            resources.ApplyResources(this.labelIndex, "labelIndex");
            this.labelIndex.Name = "labelIndex";
            // 
            // tLogicElementBindingSource
            // 
            this.tLogicElementBindingSource.DataSource = typeof(MK71.SystemSettings.TLogicElement);
            // 
            // MK71LogicCommutationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelLogicMatrix);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bAccept);
            this.Controls.Add(this.panelSystemSettings);
            this.Controls.Add(this.toolStrip);
            this.MaximizeBox = false;
            this.Name = "MK71LogicCommutationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.VisibleChanged += new System.EventHandler(this.MK71LogicCommutationForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MK71LogicCommutationForm_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelSystemSettings.ResumeLayout(false);
            this.panelSystemSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogicIn_Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogicOffStartUp)).EndInit();
            this.groupBoxlogicIn_Inver_2.ResumeLayout(false);
            this.groupBoxlogicIn_Inver_2.PerformLayout();
            this.groupBoxlogicIn_Inver_1.ResumeLayout(false);
            this.groupBoxlogicIn_Inver_1.PerformLayout();
            this.panelLogicMatrix.ResumeLayout(false);
            this.panelLogicMatrix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tLogicElementBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.Panel panelSystemSettings;
        private System.Windows.Forms.Label labelLogicOffStartUp;
        private System.Windows.Forms.Label labelLogicIn_Delay;
        private System.Windows.Forms.GroupBox groupBoxlogicIn_Inver_1;
        private System.Windows.Forms.GroupBox groupBoxlogicIn_Inver_2;
        private System.Windows.Forms.RadioButton radioButtonlogicIn_Inver_2_1;
        private System.Windows.Forms.RadioButton radioButtonlogicIn_Inver_2_0;
        private System.Windows.Forms.RadioButton radioButtonlogicIn_Inver_1_1;
        private System.Windows.Forms.RadioButton radioButtonlogicIn_Inver_1_0;
        private System.Windows.Forms.BindingSource tLogicElementBindingSource;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bAccept;
        private System.Windows.Forms.NumericUpDown numericUpDownLogicIn_Delay;
        private System.Windows.Forms.NumericUpDown numericUpDownLogicOffStartUp;
        private System.Windows.Forms.Panel panelLogicMatrix;
        private System.Windows.Forms.Label labelNumOutput;
        private System.Windows.Forms.Label labelIndex;
        private System.Windows.Forms.ToolStripButton toolStripButtonLoadFromModule;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveToModule;
        private System.Windows.Forms.Label labelAlarm;
        private System.Windows.Forms.Label labelWarning;
    }
}
