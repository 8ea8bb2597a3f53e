using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Imaging;

using MK71.Properties;
using MK71.Packets;

namespace MK71
{
    public partial class MK71Form : Form
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK71Form));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemTextReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeComPort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemActions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReadSettingsFromModule = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWriteSettingsInModule = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemResetModule = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemReinitializeLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSaveCurrentSettingInRom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLogicalAlarmSystemLock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConnectionInterfaces = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLogicalAlarmSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTestSignalGeneration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemManual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileAssociation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAboutModule = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemReinitializeRS485 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemReinitializeCAN = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemReinitializeGenerator = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLogicalAlarmSystem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonShowAditionalInformation = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelWarning = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAlarm = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelOnConnect = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxL1A = new System.Windows.Forms.GroupBox();
            this.groupBoxL1B = new System.Windows.Forms.GroupBox();
            this.groupBoxL1C = new System.Windows.Forms.GroupBox();
            this.groupBoxL2C = new System.Windows.Forms.GroupBox();
            this.groupBoxL2B = new System.Windows.Forms.GroupBox();
            this.groupBoxL2A = new System.Windows.Forms.GroupBox();
            this.groupBoxOutputsPLIS = new System.Windows.Forms.GroupBox();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.groupBoxPLISIns = new System.Windows.Forms.GroupBox();
            this.groupBoxCPLD_KeySetup = new System.Windows.Forms.GroupBox();
            this.groupBoxOutputsCPU = new System.Windows.Forms.GroupBox();
            this.groupBoxManagePLISIns = new System.Windows.Forms.GroupBox();
            this.groupBoxCPUIns = new System.Windows.Forms.GroupBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timerReadInOutStatus = new System.Windows.Forms.Timer(this.components);
            this.timerBlink = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialogTextReport = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemConnection,
            this.toolStripMenuItemActions,
            this.toolStripMenuItemProperties,
            this.toolStripMenuItemHelp});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemSave,
            this.toolStripMenuItemSaveAs,
            this.toolStripMenuItem1,
            this.toolStripMenuItemTextReport,
            this.toolStripMenuItem5,
            this.toolStripMenuItem2,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Image = global::MK71.Properties.Resources.open_document16_h;
            resources.ApplyResources(this.toolStripMenuItemOpen, "toolStripMenuItemOpen");
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.OpenFile);
            // 
            // toolStripMenuItemSave
            // 
            this.toolStripMenuItemSave.Image = global::MK71.Properties.Resources.save_green16_h;
            resources.ApplyResources(this.toolStripMenuItemSave, "toolStripMenuItemSave");
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.SaveFile);
            // 
            // toolStripMenuItemSaveAs
            // 
            this.toolStripMenuItemSaveAs.Image = global::MK71.Properties.Resources.save_as_green16_h;
            resources.ApplyResources(this.toolStripMenuItemSaveAs, "toolStripMenuItemSaveAs");
            this.toolStripMenuItemSaveAs.Name = "toolStripMenuItemSaveAs";
            this.toolStripMenuItemSaveAs.Click += new System.EventHandler(this.SaveAsFile);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolStripMenuItemTextReport
            // 
            this.toolStripMenuItemTextReport.Image = global::MK71.Properties.Resources.align_justify16_h2;
            resources.ApplyResources(this.toolStripMenuItemTextReport, "toolStripMenuItemTextReport");
            this.toolStripMenuItemTextReport.Name = "toolStripMenuItemTextReport";
            this.toolStripMenuItemTextReport.Click += new System.EventHandler(this.CreateTextReport);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Image = global::MK71.Properties.Resources.stop16_h;
            resources.ApplyResources(this.toolStripMenuItemExit, "toolStripMenuItemExit");
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.CloseProgram);
            // 
            // toolStripMenuItemConnection
            // 
            this.toolStripMenuItemConnection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemConnect,
            this.toolStripMenuItemDisconnect,
            this.toolStripMenuItemChangeComPort});
            this.toolStripMenuItemConnection.Name = "toolStripMenuItemConnection";
            resources.ApplyResources(this.toolStripMenuItemConnection, "toolStripMenuItemConnection");
            // 
            // toolStripMenuItemConnect
            // 
            this.toolStripMenuItemConnect.Image = global::MK71.Properties.Resources.connect16_h;
            resources.ApplyResources(this.toolStripMenuItemConnect, "toolStripMenuItemConnect");
            this.toolStripMenuItemConnect.Name = "toolStripMenuItemConnect";
            this.toolStripMenuItemConnect.Click += new System.EventHandler(this.ConnectToolStripMenuItem_Click);
            // 
            // toolStripMenuItemDisconnect
            // 
            resources.ApplyResources(this.toolStripMenuItemDisconnect, "toolStripMenuItemDisconnect");
            this.toolStripMenuItemDisconnect.Image = global::MK71.Properties.Resources.disconnect16_h;
            this.toolStripMenuItemDisconnect.Name = "toolStripMenuItemDisconnect";
            this.toolStripMenuItemDisconnect.Click += new System.EventHandler(this.DisconnectToolStripMenuItem_Click);
            // 
            // toolStripMenuItemChangeComPort
            // 
            this.toolStripMenuItemChangeComPort.Image = global::MK71.Properties.Resources.preferences16_h1;
            resources.ApplyResources(this.toolStripMenuItemChangeComPort, "toolStripMenuItemChangeComPort");
            this.toolStripMenuItemChangeComPort.Name = "toolStripMenuItemChangeComPort";
            // 
            // toolStripMenuItemActions
            // 
            this.toolStripMenuItemActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemReadSettingsFromModule,
            this.toolStripMenuItemWriteSettingsInModule,
            this.toolStripMenuItem3,
            this.toolStripMenuItemResetModule,
            this.ToolStripMenuItemReinitializeRS485,
            this.ToolStripMenuItemReinitializeCAN,
            this.ToolStripMenuItemReinitializeLogic,
            this.ToolStripMenuItemReinitializeGenerator,
            this.toolStripMenuItem4,
            this.toolStripMenuItemSaveCurrentSettingInRom,
            this.toolStripMenuItemLogicalAlarmSystemLock});
            this.toolStripMenuItemActions.Name = "toolStripMenuItemActions";
            resources.ApplyResources(this.toolStripMenuItemActions, "toolStripMenuItemActions");
            // 
            // toolStripMenuItemReadSettingsFromModule
            // 
            this.toolStripMenuItemReadSettingsFromModule.Image = global::MK71.Properties.Resources.arrowdown_green16_h;
            resources.ApplyResources(this.toolStripMenuItemReadSettingsFromModule, "toolStripMenuItemReadSettingsFromModule");
            this.toolStripMenuItemReadSettingsFromModule.Name = "toolStripMenuItemReadSettingsFromModule";
            this.toolStripMenuItemReadSettingsFromModule.Click += new System.EventHandler(this.ReadSettingsFromModule);
            // 
            // toolStripMenuItemWriteSettingsInModule
            // 
            this.toolStripMenuItemWriteSettingsInModule.Image = global::MK71.Properties.Resources.arrowup_green16_h;
            resources.ApplyResources(this.toolStripMenuItemWriteSettingsInModule, "toolStripMenuItemWriteSettingsInModule");
            this.toolStripMenuItemWriteSettingsInModule.Name = "toolStripMenuItemWriteSettingsInModule";
            this.toolStripMenuItemWriteSettingsInModule.Click += new System.EventHandler(this.WriteSettingsToModule);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // toolStripMenuItemResetModule
            // 
            this.toolStripMenuItemResetModule.Image = global::MK71.Properties.Resources.redo16_h;
            resources.ApplyResources(this.toolStripMenuItemResetModule, "toolStripMenuItemResetModule");
            this.toolStripMenuItemResetModule.Name = "toolStripMenuItemResetModule";
            this.toolStripMenuItemResetModule.Click += new System.EventHandler(this.ResetModuleToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemReinitializeLogic
            // 
            this.ToolStripMenuItemReinitializeLogic.Image = global::MK71.Properties.Resources.init_log;
            resources.ApplyResources(this.ToolStripMenuItemReinitializeLogic, "ToolStripMenuItemReinitializeLogic");
            this.ToolStripMenuItemReinitializeLogic.Name = "ToolStripMenuItemReinitializeLogic";
            this.ToolStripMenuItemReinitializeLogic.Click += new System.EventHandler(this.ReinitializeLogicToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // toolStripMenuItemSaveCurrentSettingInRom
            // 
            this.toolStripMenuItemSaveCurrentSettingInRom.Image = global::MK71.Properties.Resources.save_ee_green16_h;
            resources.ApplyResources(this.toolStripMenuItemSaveCurrentSettingInRom, "toolStripMenuItemSaveCurrentSettingInRom");
            this.toolStripMenuItemSaveCurrentSettingInRom.Name = "toolStripMenuItemSaveCurrentSettingInRom";
            this.toolStripMenuItemSaveCurrentSettingInRom.Click += new System.EventHandler(this.SaveCurrentSettingInRomToolStripMenuItem_Click);
            // 
            // toolStripMenuItemLogicalAlarmSystemLock
            // 
            this.toolStripMenuItemLogicalAlarmSystemLock.Image = global::MK71.Properties.Resources.lock16_h2;
            resources.ApplyResources(this.toolStripMenuItemLogicalAlarmSystemLock, "toolStripMenuItemLogicalAlarmSystemLock");
            this.toolStripMenuItemLogicalAlarmSystemLock.Name = "toolStripMenuItemLogicalAlarmSystemLock";
            this.toolStripMenuItemLogicalAlarmSystemLock.Click += new System.EventHandler(this.LockLogicalAlarmSystem);
            // 
            // toolStripMenuItemProperties
            // 
            this.toolStripMenuItemProperties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemConnectionInterfaces,
            this.toolStripMenuItemLogicalAlarmSystem,
            this.toolStripMenuItemTestSignalGeneration});
            this.toolStripMenuItemProperties.Name = "toolStripMenuItemProperties";
            resources.ApplyResources(this.toolStripMenuItemProperties, "toolStripMenuItemProperties");
            // 
            // toolStripMenuItemConnectionInterfaces
            // 
            this.toolStripMenuItemConnectionInterfaces.Name = "toolStripMenuItemConnectionInterfaces";
            resources.ApplyResources(this.toolStripMenuItemConnectionInterfaces, "toolStripMenuItemConnectionInterfaces");
            this.toolStripMenuItemConnectionInterfaces.Click += new System.EventHandler(this.ConnectionInterfacesToolStripMenuItem_Click);
            // 
            // toolStripMenuItemLogicalAlarmSystem
            // 
            this.toolStripMenuItemLogicalAlarmSystem.Name = "toolStripMenuItemLogicalAlarmSystem";
            resources.ApplyResources(this.toolStripMenuItemLogicalAlarmSystem, "toolStripMenuItemLogicalAlarmSystem");
            this.toolStripMenuItemLogicalAlarmSystem.Click += new System.EventHandler(this.LogicalAlarmSystemToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTestSignalGeneration
            // 
            this.toolStripMenuItemTestSignalGeneration.Name = "toolStripMenuItemTestSignalGeneration";
            resources.ApplyResources(this.toolStripMenuItemTestSignalGeneration, "toolStripMenuItemTestSignalGeneration");
            this.toolStripMenuItemTestSignalGeneration.Click += new System.EventHandler(this.GenerateTestSignal);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemManual,
            this.toolStripMenuItemFileAssociation,
            this.toolStripMenuItemAboutModule,
            this.toolStripMenuItemAbout});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            // 
            // toolStripMenuItemManual
            // 
            this.toolStripMenuItemManual.Image = global::MK71.Properties.Resources.help;
            resources.ApplyResources(this.toolStripMenuItemManual, "toolStripMenuItemManual");
            this.toolStripMenuItemManual.Name = "toolStripMenuItemManual";
            // 
            // toolStripMenuItemFileAssociation
            // 
            this.toolStripMenuItemFileAssociation.Image = global::MK71.Properties.Resources.select;
            resources.ApplyResources(this.toolStripMenuItemFileAssociation, "toolStripMenuItemFileAssociation");
            this.toolStripMenuItemFileAssociation.Name = "toolStripMenuItemFileAssociation";
            this.toolStripMenuItemFileAssociation.Click += new System.EventHandler(this.AssociateFiles);
            // 
            // toolStripMenuItemAboutModule
            // 
            this.toolStripMenuItemAboutModule.Image = global::MK71.Properties.Resources.inf;
            resources.ApplyResources(this.toolStripMenuItemAboutModule, "toolStripMenuItemAboutModule");
            this.toolStripMenuItemAboutModule.Name = "toolStripMenuItemAboutModule";
            this.toolStripMenuItemAboutModule.Click += new System.EventHandler(this.AboutModule);
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Image = global::MK71.Properties.Resources.hh;
            resources.ApplyResources(this.toolStripMenuItemAbout, "toolStripMenuItemAbout");
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.About);
            // 
            // ToolStripMenuItemReinitializeRS485
            // 
            this.ToolStripMenuItemReinitializeRS485.Image = global::MK71.Properties.Resources.init_rs;
            this.ToolStripMenuItemReinitializeRS485.Name = "ToolStripMenuItemReinitializeRS485";
            resources.ApplyResources(this.ToolStripMenuItemReinitializeRS485, "ToolStripMenuItemReinitializeRS485");
            this.ToolStripMenuItemReinitializeRS485.Click += new System.EventHandler(this.ReinitializeRS485);
            // 
            // ToolStripMenuItemReinitializeCAN
            // 
            this.ToolStripMenuItemReinitializeCAN.Image = global::MK71.Properties.Resources.init_can;
            this.ToolStripMenuItemReinitializeCAN.Name = "ToolStripMenuItemReinitializeCAN";
            resources.ApplyResources(this.ToolStripMenuItemReinitializeCAN, "ToolStripMenuItemReinitializeCAN");
            this.ToolStripMenuItemReinitializeCAN.Click += new System.EventHandler(this.ReinitializeCAN);
            // 
            // ToolStripMenuItemReinitializeGenerator
            // 
            this.ToolStripMenuItemReinitializeGenerator.Image = global::MK71.Properties.Resources.arrow_rotate_anticlockwise;
            this.ToolStripMenuItemReinitializeGenerator.Name = "ToolStripMenuItemReinitializeGenerator";
            resources.ApplyResources(this.ToolStripMenuItemReinitializeGenerator, "ToolStripMenuItemReinitializeGenerator");
            this.ToolStripMenuItemReinitializeGenerator.Click += new System.EventHandler(this.ReinitializeGenerator);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripButtonSaveAs,
            this.toolStripSeparator1,
            this.toolStripButtonConnect,
            this.toolStripButtonDisconnect,
            this.toolStripSeparator2,
            this.toolStripButtonLogicalAlarmSystem,
            this.toolStripSeparator3,
            this.toolStripButtonShowAditionalInformation});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = global::MK71.Properties.Resources.open_document16_h;
            resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.OpenFile);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = global::MK71.Properties.Resources.save_green16_h;
            resources.ApplyResources(this.toolStripButtonSave, "toolStripButtonSave");
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Click += new System.EventHandler(this.SaveFile);
            // 
            // toolStripButtonSaveAs
            // 
            this.toolStripButtonSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveAs.Image = global::MK71.Properties.Resources.save_as_green16_h;
            resources.ApplyResources(this.toolStripButtonSaveAs, "toolStripButtonSaveAs");
            this.toolStripButtonSaveAs.Name = "toolStripButtonSaveAs";
            this.toolStripButtonSaveAs.Click += new System.EventHandler(this.SaveAsFile);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonConnect
            // 
            this.toolStripButtonConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonConnect.Image = global::MK71.Properties.Resources.connect16_h;
            resources.ApplyResources(this.toolStripButtonConnect, "toolStripButtonConnect");
            this.toolStripButtonConnect.Name = "toolStripButtonConnect";
            this.toolStripButtonConnect.Click += new System.EventHandler(this.ConnectToolStripMenuItem_Click);
            // 
            // toolStripButtonDisconnect
            // 
            this.toolStripButtonDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDisconnect, "toolStripButtonDisconnect");
            this.toolStripButtonDisconnect.Image = global::MK71.Properties.Resources.disconnect16_h;
            this.toolStripButtonDisconnect.Name = "toolStripButtonDisconnect";
            this.toolStripButtonDisconnect.Click += new System.EventHandler(this.DisconnectToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonLogicalAlarmSystem
            // 
            this.toolStripButtonLogicalAlarmSystem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLogicalAlarmSystem.Image = global::MK71.Properties.Resources.lock16_h2;
            resources.ApplyResources(this.toolStripButtonLogicalAlarmSystem, "toolStripButtonLogicalAlarmSystem");
            this.toolStripButtonLogicalAlarmSystem.Name = "toolStripButtonLogicalAlarmSystem";
            this.toolStripButtonLogicalAlarmSystem.Click += new System.EventHandler(this.LockLogicalAlarmSystem);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonShowAditionalInformation
            // 
            this.toolStripButtonShowAditionalInformation.CheckOnClick = true;
            this.toolStripButtonShowAditionalInformation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonShowAditionalInformation.Image = global::MK71.Properties.Resources.down;
            resources.ApplyResources(this.toolStripButtonShowAditionalInformation, "toolStripButtonShowAditionalInformation");
            this.toolStripButtonShowAditionalInformation.Name = "toolStripButtonShowAditionalInformation";
            this.toolStripButtonShowAditionalInformation.Click += new System.EventHandler(this.toolStripButtonShowAditionalInformation_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelWarning,
            this.toolStripStatusLabelAlarm,
            this.toolStripStatusLabelOnConnect,
            this.toolStripProgressBar});
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            // 
            // toolStripStatusLabelWarning
            // 
            resources.ApplyResources(this.toolStripStatusLabelWarning, "toolStripStatusLabelWarning");
            this.toolStripStatusLabelWarning.Name = "toolStripStatusLabelWarning";
            // 
            // toolStripStatusLabelAlarm
            // 
            resources.ApplyResources(this.toolStripStatusLabelAlarm, "toolStripStatusLabelAlarm");
            this.toolStripStatusLabelAlarm.Name = "toolStripStatusLabelAlarm";
            // 
            // toolStripStatusLabelOnConnect
            // 
            resources.ApplyResources(this.toolStripStatusLabelOnConnect, "toolStripStatusLabelOnConnect");
            this.toolStripStatusLabelOnConnect.Name = "toolStripStatusLabelOnConnect";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
            // 
            // groupBoxL1A
            // 
            resources.ApplyResources(this.groupBoxL1A, "groupBoxL1A");
            this.groupBoxL1A.Name = "groupBoxL1A";
            this.groupBoxL1A.TabStop = false;
            // 
            // groupBoxL1B
            // 
            resources.ApplyResources(this.groupBoxL1B, "groupBoxL1B");
            this.groupBoxL1B.Name = "groupBoxL1B";
            this.groupBoxL1B.TabStop = false;
            // 
            // groupBoxL1C
            // 
            resources.ApplyResources(this.groupBoxL1C, "groupBoxL1C");
            this.groupBoxL1C.Name = "groupBoxL1C";
            this.groupBoxL1C.TabStop = false;
            // 
            // groupBoxL2C
            // 
            resources.ApplyResources(this.groupBoxL2C, "groupBoxL2C");
            this.groupBoxL2C.Name = "groupBoxL2C";
            this.groupBoxL2C.TabStop = false;
            // 
            // groupBoxL2B
            // 
            resources.ApplyResources(this.groupBoxL2B, "groupBoxL2B");
            this.groupBoxL2B.Name = "groupBoxL2B";
            this.groupBoxL2B.TabStop = false;
            // 
            // groupBoxL2A
            // 
            resources.ApplyResources(this.groupBoxL2A, "groupBoxL2A");
            this.groupBoxL2A.Name = "groupBoxL2A";
            this.groupBoxL2A.TabStop = false;
            // 
            // groupBoxOutputsPLIS
            // 
            resources.ApplyResources(this.groupBoxOutputsPLIS, "groupBoxOutputsPLIS");
            this.groupBoxOutputsPLIS.Name = "groupBoxOutputsPLIS";
            this.groupBoxOutputsPLIS.TabStop = false;
            // 
            // groupBoxStatus
            // 
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.TabStop = false;
            // 
            // groupBoxPLISIns
            // 
            resources.ApplyResources(this.groupBoxPLISIns, "groupBoxPLISIns");
            this.groupBoxPLISIns.Name = "groupBoxPLISIns";
            this.groupBoxPLISIns.TabStop = false;
            // 
            // groupBoxCPLD_KeySetup
            // 
            resources.ApplyResources(this.groupBoxCPLD_KeySetup, "groupBoxCPLD_KeySetup");
            this.groupBoxCPLD_KeySetup.Name = "groupBoxCPLD_KeySetup";
            this.groupBoxCPLD_KeySetup.TabStop = false;
            // 
            // groupBoxOutputsCPU
            // 
            resources.ApplyResources(this.groupBoxOutputsCPU, "groupBoxOutputsCPU");
            this.groupBoxOutputsCPU.Name = "groupBoxOutputsCPU";
            this.groupBoxOutputsCPU.TabStop = false;
            // 
            // groupBoxManagePLISIns
            // 
            resources.ApplyResources(this.groupBoxManagePLISIns, "groupBoxManagePLISIns");
            this.groupBoxManagePLISIns.Name = "groupBoxManagePLISIns";
            this.groupBoxManagePLISIns.TabStop = false;
            // 
            // groupBoxCPUIns
            // 
            resources.ApplyResources(this.groupBoxCPUIns, "groupBoxCPUIns");
            this.groupBoxCPUIns.Name = "groupBoxCPUIns";
            this.groupBoxCPUIns.TabStop = false;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "mk71";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "mk71";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // timerReadInOutStatus
            // 
            this.timerReadInOutStatus.Enabled = true;
            this.timerReadInOutStatus.Interval = 1500;
            this.timerReadInOutStatus.Tick += new System.EventHandler(this.timerReadInOutStatus_Tick);
            // 
            // timerBlink
            // 
            this.timerBlink.Enabled = true;
            this.timerBlink.Interval = 300;
            // 
            // saveFileDialogTextReport
            // 
            this.saveFileDialogTextReport.DefaultExt = "txt";
            resources.ApplyResources(this.saveFileDialogTextReport, "saveFileDialogTextReport");
            // 
            // MK71Form
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCPUIns);
            this.Controls.Add(this.groupBoxManagePLISIns);
            this.Controls.Add(this.groupBoxOutputsCPU);
            this.Controls.Add(this.groupBoxPLISIns);
            this.Controls.Add(this.groupBoxOutputsPLIS);
            this.Controls.Add(this.groupBoxL2C);
            this.Controls.Add(this.groupBoxL2B);
            this.Controls.Add(this.groupBoxL2A);
            this.Controls.Add(this.groupBoxL1C);
            this.Controls.Add(this.groupBoxL1B);
            this.Controls.Add(this.groupBoxL1A);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxCPLD_KeySetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "MK71Form";
            this.Load += new System.EventHandler(this.MK71Form_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MK71Form_DragDrop);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MK71Form_FormClosing);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MK71Form_DragOver);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip;
        private ToolStripMenuItem toolStripMenuItemFile;
        private ToolStripMenuItem toolStripMenuItemOpen;
        private ToolStripMenuItem toolStripMenuItemSave;
        private ToolStripMenuItem toolStripMenuItemSaveAs;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItemTextReport;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItemExit;
        private ToolStripMenuItem toolStripMenuItemConnection;
        private ToolStripMenuItem toolStripMenuItemConnect;
        private ToolStripMenuItem toolStripMenuItemDisconnect;
        private ToolStripMenuItem toolStripMenuItemChangeComPort;
        private ToolStripMenuItem toolStripMenuItemActions;
        private ToolStripMenuItem toolStripMenuItemReadSettingsFromModule;
        private ToolStripMenuItem toolStripMenuItemWriteSettingsInModule;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItemResetModule;
        private ToolStripMenuItem ToolStripMenuItemReinitializeLogic;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItemProperties;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripMenuItem toolStripMenuItemSaveCurrentSettingInRom;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripButtonOpen;
        private ToolStripButton toolStripButtonSave;
        private ToolStripButton toolStripButtonSaveAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonConnect;
        private ToolStripButton toolStripButtonDisconnect;
        private StatusStrip statusStrip;
        private ToolStripMenuItem toolStripMenuItemConnectionInterfaces;
        private ToolStripMenuItem toolStripMenuItemLogicalAlarmSystem;
        private ToolStripMenuItem toolStripMenuItemManual;
        private ToolStripMenuItem toolStripMenuItemAboutModule;
        private ToolStripMenuItem toolStripMenuItemAbout;
        private AboutForm m_AboutForm;
        private MK71LogicCommutationForm m_LogicCommutationForm;
        private MK71ConnectionInterfaceForm m_ConnectionInterfaceForm;
        private MK71InformationForm m_InformationForm;
        private MK71PWMForm m_PWMForm;
        private ComPortForm m_ComPortForm;
        private FileHistoryList m_FileHistoryList;
        private ToolStripStatusLabel toolStripStatusLabelOnConnect;
        ToolTip toolTip;
        SaveFileDialog saveFileDialog;
        OpenFileDialog openFileDialog;
        private ToolStripMenuItem toolStripMenuItemFileAssociation;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripProgressBar toolStripProgressBar;
        private ToolStripMenuItem toolStripMenuItemLogicalAlarmSystemLock;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonLogicalAlarmSystem;
        private Timer timerReadInOutStatus;
        private GroupBox groupBoxL1A;
        private GroupBox groupBoxL1B;
        private GroupBox groupBoxL1C;
        private GroupBox groupBoxL2C;
        private GroupBox groupBoxL2B;
        private GroupBox groupBoxL2A;
        private GroupBox groupBoxOutputsPLIS;
        private GroupBox groupBoxStatus;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonShowAditionalInformation;
        private ToolStripStatusLabel toolStripStatusLabelWarning;
        private ToolStripStatusLabel toolStripStatusLabelAlarm;
        private GroupBox groupBoxPLISIns;
        private GroupBox groupBoxCPLD_KeySetup;
        private ToolStripMenuItem toolStripMenuItemTestSignalGeneration;
        private Timer timerBlink;
        private GroupBox groupBoxOutputsCPU;
        private GroupBox groupBoxManagePLISIns;
        private GroupBox groupBoxCPUIns;
        private SaveFileDialog saveFileDialogTextReport;
        private ToolStripMenuItem ToolStripMenuItemReinitializeRS485;
        private ToolStripMenuItem ToolStripMenuItemReinitializeCAN;
        private ToolStripMenuItem ToolStripMenuItemReinitializeGenerator;
    }
}
