namespace MK71
{
    partial class MK71PWMForm
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK71PWMForm));
            this.panelPWMParams = new System.Windows.Forms.Panel();
            this.textBoxPWMFunction = new System.Windows.Forms.TextBox();
            this.labelPWMFunction = new System.Windows.Forms.Label();
            this.numericUpDownPWM_Period = new System.Windows.Forms.NumericUpDown();
            this.labelPWM_Period = new System.Windows.Forms.Label();
            this.textBoxPWM_Size = new System.Windows.Forms.TextBox();
            this.labelPWM_Size = new System.Windows.Forms.Label();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bAccept = new System.Windows.Forms.Button();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLoadFromModule = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveToModule = new System.Windows.Forms.ToolStripButton();
            this.PWMGraph = new ZedGraph.ZedGraphControl();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.labelFreq = new System.Windows.Forms.Label();
            this.panelPWMParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPWM_Period)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPWMParams
            // 
            resources.ApplyResources(this.panelPWMParams, "panelPWMParams");
            this.panelPWMParams.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPWMParams.Controls.Add(this.textBoxPWMFunction);
            this.panelPWMParams.Controls.Add(this.labelPWMFunction);
            this.panelPWMParams.Controls.Add(this.numericUpDownPWM_Period);
            this.panelPWMParams.Controls.Add(this.labelPWM_Period);
            this.panelPWMParams.Controls.Add(this.textBoxPWM_Size);
            this.panelPWMParams.Controls.Add(this.labelPWM_Size);
            this.panelPWMParams.Name = "panelPWMParams";
            // 
            // textBoxPWMFunction
            // 
            resources.ApplyResources(this.textBoxPWMFunction, "textBoxPWMFunction");
            this.textBoxPWMFunction.Name = "textBoxPWMFunction";
            this.textBoxPWMFunction.TextChanged += new System.EventHandler(this.DataChange);
            this.textBoxPWMFunction.Leave += new System.EventHandler(this.textBoxPWMFunction_Leave);
            this.textBoxPWMFunction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPWMFunction_KeyPress);
            // 
            // labelPWMFunction
            // 
            resources.ApplyResources(this.labelPWMFunction, "labelPWMFunction");
            this.labelPWMFunction.Name = "labelPWMFunction";
            // 
            // numericUpDownPWM_Period
            // 
            resources.ApplyResources(this.numericUpDownPWM_Period, "numericUpDownPWM_Period");
            this.numericUpDownPWM_Period.DecimalPlaces = 1;
            this.numericUpDownPWM_Period.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownPWM_Period.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.numericUpDownPWM_Period.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPWM_Period.Name = "numericUpDownPWM_Period";
            this.numericUpDownPWM_Period.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPWM_Period.ValueChanged += new System.EventHandler(this.DataChange);
            // 
            // labelPWM_Period
            // 
            resources.ApplyResources(this.labelPWM_Period, "labelPWM_Period");
            this.labelPWM_Period.Name = "labelPWM_Period";
            // 
            // textBoxPWM_Size
            // 
            resources.ApplyResources(this.textBoxPWM_Size, "textBoxPWM_Size");
            this.textBoxPWM_Size.Name = "textBoxPWM_Size";
            this.textBoxPWM_Size.TextChanged += new System.EventHandler(this.DataChange);
            this.textBoxPWM_Size.Leave += new System.EventHandler(this.CheckByte);
            this.textBoxPWM_Size.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressUInt);
            // 
            // labelPWM_Size
            // 
            resources.ApplyResources(this.labelPWM_Size, "labelPWM_Size");
            this.labelPWM_Size.Name = "labelPWM_Size";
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
            // PWMGraph
            // 
            resources.ApplyResources(this.PWMGraph, "PWMGraph");
            this.PWMGraph.Name = "PWMGraph";
            this.PWMGraph.ScrollGrace = 0D;
            this.PWMGraph.ScrollMaxX = 0D;
            this.PWMGraph.ScrollMaxY = 0D;
            this.PWMGraph.ScrollMaxY2 = 0D;
            this.PWMGraph.ScrollMinX = 0D;
            this.PWMGraph.ScrollMinY = 0D;
            this.PWMGraph.ScrollMinY2 = 0D;
            // 
            // labelPeriod
            // 
            resources.ApplyResources(this.labelPeriod, "labelPeriod");
            this.labelPeriod.Name = "labelPeriod";
            // 
            // labelFreq
            // 
            resources.ApplyResources(this.labelFreq, "labelFreq");
            this.labelFreq.Name = "labelFreq";
            // 
            // MK71PWMForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelFreq);
            this.Controls.Add(this.labelPeriod);
            this.Controls.Add(this.PWMGraph);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bAccept);
            this.Controls.Add(this.panelPWMParams);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MK71PWMForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.VisibleChanged += new System.EventHandler(this.MK71PWMForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MK71PWMForm_FormClosing);
            this.panelPWMParams.ResumeLayout(false);
            this.panelPWMParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPWM_Period)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelPWMParams;
        private System.Windows.Forms.NumericUpDown numericUpDownPWM_Period;
        private System.Windows.Forms.Label labelPWM_Period;
        private System.Windows.Forms.TextBox textBoxPWM_Size;
        private System.Windows.Forms.Label labelPWM_Size;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bAccept;
        private System.Windows.Forms.TextBox textBoxPWMFunction;
        private System.Windows.Forms.Label labelPWMFunction;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonLoadFromModule;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveToModule;
        private ZedGraph.ZedGraphControl PWMGraph;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.Label labelFreq;

    }
}
