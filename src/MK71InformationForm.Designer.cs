namespace MK71
{
    partial class MK71InformationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK71InformationForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLoadFromModule = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveToModule = new System.Windows.Forms.ToolStripButton();
            this.panelInformation = new System.Windows.Forms.Panel();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.labelComment = new System.Windows.Forms.Label();
            this.textBoxAdjuster = new System.Windows.Forms.TextBox();
            this.labelAdjuster = new System.Windows.Forms.Label();
            this.textBoxAssembler = new System.Windows.Forms.TextBox();
            this.labelAssembler = new System.Windows.Forms.Label();
            this.textBoxOrder = new System.Windows.Forms.TextBox();
            this.labelOrder = new System.Windows.Forms.Label();
            this.textBoxYear = new System.Windows.Forms.TextBox();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.labelYear = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.bOk = new System.Windows.Forms.Button();
            this.toolStrip.SuspendLayout();
            this.panelInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AccessibleDescription = null;
            this.toolStrip.AccessibleName = null;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.BackgroundImage = null;
            this.toolStrip.Font = null;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLoadFromModule,
            this.toolStripButtonSaveToModule});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonLoadFromModule
            // 
            this.toolStripButtonLoadFromModule.AccessibleDescription = null;
            this.toolStripButtonLoadFromModule.AccessibleName = null;
            resources.ApplyResources(this.toolStripButtonLoadFromModule, "toolStripButtonLoadFromModule");
            this.toolStripButtonLoadFromModule.BackgroundImage = null;
            this.toolStripButtonLoadFromModule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLoadFromModule.Image = global::MK71.Properties.Resources.arrowdown_green16_h;
            this.toolStripButtonLoadFromModule.Name = "toolStripButtonLoadFromModule";
            this.toolStripButtonLoadFromModule.Click += new System.EventHandler(this.toolStripButtonLoadFromModule_Click);
            // 
            // toolStripButtonSaveToModule
            // 
            this.toolStripButtonSaveToModule.AccessibleDescription = null;
            this.toolStripButtonSaveToModule.AccessibleName = null;
            resources.ApplyResources(this.toolStripButtonSaveToModule, "toolStripButtonSaveToModule");
            this.toolStripButtonSaveToModule.BackgroundImage = null;
            this.toolStripButtonSaveToModule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveToModule.Image = global::MK71.Properties.Resources.arrowup_green16_h;
            this.toolStripButtonSaveToModule.Name = "toolStripButtonSaveToModule";
            this.toolStripButtonSaveToModule.Click += new System.EventHandler(this.toolStripButtonSaveToModule_Click);
            // 
            // panelInformation
            // 
            this.panelInformation.AccessibleDescription = null;
            this.panelInformation.AccessibleName = null;
            resources.ApplyResources(this.panelInformation, "panelInformation");
            this.panelInformation.BackgroundImage = null;
            this.panelInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInformation.Controls.Add(this.textBoxComment);
            this.panelInformation.Controls.Add(this.labelComment);
            this.panelInformation.Controls.Add(this.textBoxAdjuster);
            this.panelInformation.Controls.Add(this.labelAdjuster);
            this.panelInformation.Controls.Add(this.textBoxAssembler);
            this.panelInformation.Controls.Add(this.labelAssembler);
            this.panelInformation.Controls.Add(this.textBoxOrder);
            this.panelInformation.Controls.Add(this.labelOrder);
            this.panelInformation.Controls.Add(this.textBoxYear);
            this.panelInformation.Controls.Add(this.textBoxNumber);
            this.panelInformation.Controls.Add(this.labelYear);
            this.panelInformation.Controls.Add(this.labelNumber);
            this.panelInformation.Controls.Add(this.labelVersion);
            this.panelInformation.Font = null;
            this.panelInformation.Name = "panelInformation";
            // 
            // textBoxComment
            // 
            this.textBoxComment.AccessibleDescription = null;
            this.textBoxComment.AccessibleName = null;
            resources.ApplyResources(this.textBoxComment, "textBoxComment");
            this.textBoxComment.BackgroundImage = null;
            this.textBoxComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxComment.Font = null;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.ReadOnly = true;
            // 
            // labelComment
            // 
            this.labelComment.AccessibleDescription = null;
            this.labelComment.AccessibleName = null;
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Font = null;
            this.labelComment.Name = "labelComment";
            // 
            // textBoxAdjuster
            // 
            this.textBoxAdjuster.AccessibleDescription = null;
            this.textBoxAdjuster.AccessibleName = null;
            resources.ApplyResources(this.textBoxAdjuster, "textBoxAdjuster");
            this.textBoxAdjuster.BackgroundImage = null;
            this.textBoxAdjuster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAdjuster.Font = null;
            this.textBoxAdjuster.Name = "textBoxAdjuster";
            this.textBoxAdjuster.ReadOnly = true;
            this.textBoxAdjuster.Leave += new System.EventHandler(this.CheckByte);
            this.textBoxAdjuster.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressUInt);
            // 
            // labelAdjuster
            // 
            this.labelAdjuster.AccessibleDescription = null;
            this.labelAdjuster.AccessibleName = null;
            resources.ApplyResources(this.labelAdjuster, "labelAdjuster");
            this.labelAdjuster.Font = null;
            this.labelAdjuster.Name = "labelAdjuster";
            // 
            // textBoxAssembler
            // 
            this.textBoxAssembler.AccessibleDescription = null;
            this.textBoxAssembler.AccessibleName = null;
            resources.ApplyResources(this.textBoxAssembler, "textBoxAssembler");
            this.textBoxAssembler.BackgroundImage = null;
            this.textBoxAssembler.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAssembler.Font = null;
            this.textBoxAssembler.Name = "textBoxAssembler";
            this.textBoxAssembler.ReadOnly = true;
            this.textBoxAssembler.Leave += new System.EventHandler(this.CheckByte);
            this.textBoxAssembler.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressUInt);
            // 
            // labelAssembler
            // 
            this.labelAssembler.AccessibleDescription = null;
            this.labelAssembler.AccessibleName = null;
            resources.ApplyResources(this.labelAssembler, "labelAssembler");
            this.labelAssembler.Font = null;
            this.labelAssembler.Name = "labelAssembler";
            // 
            // textBoxOrder
            // 
            this.textBoxOrder.AccessibleDescription = null;
            this.textBoxOrder.AccessibleName = null;
            resources.ApplyResources(this.textBoxOrder, "textBoxOrder");
            this.textBoxOrder.BackgroundImage = null;
            this.textBoxOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxOrder.Font = null;
            this.textBoxOrder.Name = "textBoxOrder";
            this.textBoxOrder.ReadOnly = true;
            this.textBoxOrder.Leave += new System.EventHandler(this.CheckUInt16);
            this.textBoxOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressUInt);
            // 
            // labelOrder
            // 
            this.labelOrder.AccessibleDescription = null;
            this.labelOrder.AccessibleName = null;
            resources.ApplyResources(this.labelOrder, "labelOrder");
            this.labelOrder.Font = null;
            this.labelOrder.Name = "labelOrder";
            // 
            // textBoxYear
            // 
            this.textBoxYear.AccessibleDescription = null;
            this.textBoxYear.AccessibleName = null;
            resources.ApplyResources(this.textBoxYear, "textBoxYear");
            this.textBoxYear.BackgroundImage = null;
            this.textBoxYear.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxYear.Font = null;
            this.textBoxYear.Name = "textBoxYear";
            this.textBoxYear.ReadOnly = true;
            this.textBoxYear.Leave += new System.EventHandler(this.CheckUInt16);
            this.textBoxYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressUInt);
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.AccessibleDescription = null;
            this.textBoxNumber.AccessibleName = null;
            resources.ApplyResources(this.textBoxNumber, "textBoxNumber");
            this.textBoxNumber.BackgroundImage = null;
            this.textBoxNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxNumber.Font = null;
            this.textBoxNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.ReadOnly = true;
            this.textBoxNumber.Leave += new System.EventHandler(this.CheckUInt16);
            this.textBoxNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressUInt);
            // 
            // labelYear
            // 
            this.labelYear.AccessibleDescription = null;
            this.labelYear.AccessibleName = null;
            resources.ApplyResources(this.labelYear, "labelYear");
            this.labelYear.Font = null;
            this.labelYear.Name = "labelYear";
            // 
            // labelNumber
            // 
            this.labelNumber.AccessibleDescription = null;
            this.labelNumber.AccessibleName = null;
            resources.ApplyResources(this.labelNumber, "labelNumber");
            this.labelNumber.Font = null;
            this.labelNumber.Name = "labelNumber";
            // 
            // labelVersion
            // 
            this.labelVersion.AccessibleDescription = null;
            this.labelVersion.AccessibleName = null;
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Font = null;
            this.labelVersion.Name = "labelVersion";
            // 
            // bOk
            // 
            this.bOk.AccessibleDescription = null;
            this.bOk.AccessibleName = null;
            resources.ApplyResources(this.bOk, "bOk");
            this.bOk.BackgroundImage = null;
            this.bOk.Font = null;
            this.bOk.Name = "bOk";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // MK71InformationForm
            // 
            this.AcceptButton = this.bOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.panelInformation);
            this.Controls.Add(this.toolStrip);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "MK71InformationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MK71InformationForm_Load);
            this.VisibleChanged += new System.EventHandler(this.MK71InformationForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MK71InformationForm_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelInformation.ResumeLayout(false);
            this.panelInformation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.Panel panelInformation;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textBoxYear;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.Label labelYear;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.TextBox textBoxOrder;
        private System.Windows.Forms.Label labelOrder;
        private System.Windows.Forms.TextBox textBoxAssembler;
        private System.Windows.Forms.Label labelAssembler;
        private System.Windows.Forms.TextBox textBoxAdjuster;
        private System.Windows.Forms.Label labelAdjuster;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.ToolStripButton toolStripButtonLoadFromModule;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveToModule;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveToEEPROM;
    }
}
