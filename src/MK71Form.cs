/*
 * Runs the main window of a tool that configures and monitors a module through the
 * Singleton<ModuleCommunicator> instance. The constructor builds indicator grids inside the
 * designer's group boxes, hooks connect and link events, and can load a settings file named on the
 * command line. While connected, a 1500 ms timer requests an InOutStatus snapshot; its callback,
 * LoadFromStructure, moves to the UI thread and repaints every lamp from m_InOutStatus. Menu
 * handlers send read, write and command packets, and SetActiveControls keeps the menus and child
 * forms in step with the connection and the user-lock flag. Settings go to and from .mk71 files
 * through BinaryFormatter in a fixed order, and window state, file history and COM port are saved
 * to the registry and application settings on close.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Xml;
using System.Drawing.Imaging;

using MK71.Properties;
using MK71.Packets;

namespace MK71
{
    public partial class MK71Form : Form
    {
        /// <summary>
        /// Snapshot of the module's inputs, outputs and status flags. Each poll reply fills it, and
        /// LoadFromStructure, ClearForm and ConnectStatus read it, so its arrays must match the
        /// shape of the indicator arrays below.
        /// </summary>
        InOutStatus m_InOutStatus = new InOutStatus();
        /// <summary>
        /// Six groups of logic-input lamps, in order L1A, L1B, L1C, L2A, L2B, L2C. AddInputs
        /// creates the inner arrays, so nothing may index them before the constructor calls it.
        /// </summary>
        Indicator[][] m_arLogicIns = new Indicator[6][];
        /// <summary>
        /// Indexes 0–3 are the CPLD inputs inADD1, inADD2, inENA and inRES, and 4–5 are the two CPU
        /// inputs; SetAditionalIns switches them in this same order.
        /// </summary>
        Indicator[] m_arAditionalIns = new Indicator[6];
        Indicator[] m_arLogicOuts = new Indicator[MK71DataClass.s_LogicOutsCount];
        /// <summary>
        /// Lamps for outPROT, outADD1 and outADD2. They are built with timerBlink and can also show
        /// a wait flag when microswitch S3 allows it.
        /// </summary>
        Indicator[] m_arAditionalOuts = new Indicator[3];
        /// <summary>
        /// Eight system-status lamps; lamp i shows the i-th StatusSys flag read by SetStatus.
        /// </summary>
        Indicator[] m_arLogicStatus = new Indicator[8];
        /// <summary>
        /// One lamp per microswitch, S1 to S8, laid out in two columns of four.
        /// </summary>
        Indicator[] m_arCPLD_Keys = new Indicator[8];
        /// <summary>
        /// Set only in the constructor, from a "-SERVICE" argument. It makes Connect show the COM
        /// port form, lets WriteSettingsToModule also write IDDevice, and is passed to the
        /// information form.
        /// </summary>
        readonly bool m_bServiceMode;

        /// <summary>
        /// The order of steps matters: designer controls, child forms, event hooks, lamps, port
        /// menu, indicators, and the optional file load last, so loaded structures land in forms
        /// that already exist.
        /// </summary>
        public MK71Form(string[] args)
        {
            InitializeComponent();
            // More than one argument is rejected. A single argument is either the service switch,
            // compared case-insensitively through ToUpper, or a settings file path loaded at the
            // end.
            if (args.Length > 1)
            {
                MessageBox.Show("Неверное количество аргументов!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            else if (args.Length == 1 && args[0].ToUpper() == "-SERVICE")
            {
                m_bServiceMode = true;
            }
            // Each child form is created once and kept for the form's lifetime; the show/focus
            // handlers reuse these instances.
            m_AboutForm = new AboutForm();
            m_LogicCommutationForm = new MK71LogicCommutationForm();
            m_ConnectionInterfaceForm = new MK71ConnectionInterfaceForm();
            m_InformationForm = new MK71InformationForm(m_bServiceMode);
            m_PWMForm = new MK71PWMForm();
            m_ComPortForm = new ComPortForm();

            // ConnectStatus and OnLink check InvokeRequired and re-post themselves with
            // BeginInvoke, so these events may be raised from any thread.
            Singleton<ModuleCommunicator>.Instance().OnConnect += new ModuleCommunicator.ConnectStatusDelegate(ConnectStatus);
            Singleton<ModuleCommunicator>.Instance().OnLink += new ModuleCommunicator.LinkStatusDelegate(OnLink);

            // Each status lamp is its own 9×9 bitmap that the lamp methods paint into.
            // ImageScaling None keeps it at pixel size, and the call after the setup paints it
            // grey.
            toolStripStatusLabelOnConnect.Image = new Bitmap(9, 9);
            toolStripStatusLabelOnConnect.ImageAlign = ContentAlignment.MiddleCenter;
            toolStripStatusLabelOnConnect.ImageScaling = ToolStripItemImageScaling.None;
            OnLink(false);

            toolStripStatusLabelWarning.Image = new Bitmap(9, 9);
            toolStripStatusLabelWarning.ImageAlign = ContentAlignment.MiddleCenter;
            toolStripStatusLabelWarning.ImageScaling = ToolStripItemImageScaling.None;
            SetWarningStatus(false);

            toolStripStatusLabelAlarm.Image = new Bitmap(9, 9);
            toolStripStatusLabelAlarm.ImageAlign = ContentAlignment.MiddleCenter;
            toolStripStatusLabelAlarm.ImageScaling = ToolStripItemImageScaling.None;
            SetAlarmStatus(false);

            // Adds one checkable item per available port name. ChooseComPort and
            // UpdateComPortMenus keep checked only the item whose text equals ComPortName.
            foreach (string s in Singleton<ModuleCommunicator>.Instance().GetPortNames())
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(s);
                menuItem.Click += new EventHandler(ChooseComPort);
                toolStripMenuItemChangeComPort.DropDownItems.Add(menuItem);
                menuItem.Checked = menuItem.Text == Singleton<ModuleCommunicator>.Instance().ComPortName;
            }

            // The history list gets the File menu and SelectFileHistory, so clicking a history
            // entry opens that file through LoadFromFile.
            m_FileHistoryList = new FileHistoryList(toolStripMenuItemFile, new EventHandler(SelectFileHistory));
            // The indicators must exist before ConnectStatus(false) runs, because it clears
            // m_InOutStatus and repaints them through LoadFromStructure.
            AddInputs();
            AddOuts();
            AddAditionalIns();
            AddAditionalOuts();
            AddStatus();
            AddCPLD_Keys();
            ConnectStatus(false);
            // Initialises the packet layer once, before any handler below builds a packet.
            Packet_MC01.Initial(Packet_MC01.EModeMC01.eI2C2, 114);

            // A single non-service argument is taken as a file path, such as the one passed by the
            // shell command that AssociateFiles registers. Update is false, so the structures are
            // replaced without calling the child forms' LoadFromStructure.
            if ((!m_bServiceMode) && (args.Length == 1))
            {
                LoadFromFile(args[0], false);
            }
        }

        /// <summary>
        /// Resets the snapshot and repaints, so after a disconnect every lamp shows whatever Clear
        /// leaves in m_InOutStatus.
        /// </summary>
        void ClearForm()
        {
            m_InOutStatus.Clear();
            LoadFromStructure();
        }

        /// <summary>
        /// Holds the enable rule. Connect and COM port choice work only while disconnected; actions
        /// and the lock only while connected. Writing, saving to ROM and every reinitialise command
        /// need both a connection and the user block (LogicOffUser). The same pair is passed on to
        /// the four child forms.
        /// </summary>
        void SetActiveControls(bool bConnected, bool bBlocked)
        {
            toolStripMenuItemConnect.Enabled = !bConnected;
            toolStripMenuItemDisconnect.Enabled = bConnected;
            toolStripButtonConnect.Enabled = !bConnected;
            toolStripButtonDisconnect.Enabled = bConnected;
            toolStripMenuItemChangeComPort.Enabled = !bConnected;

            toolStripMenuItemActions.Enabled = bConnected;
            toolStripMenuItemLogicalAlarmSystemLock.Enabled = bConnected;
            toolStripButtonLogicalAlarmSystem.Enabled = bConnected;

            // Checked mirrors the module's user-lock flag; LockLogicalAlarmSystem reads it to
            // decide whether to send lock or unlock.
            toolStripMenuItemLogicalAlarmSystemLock.Checked = bBlocked;
            toolStripButtonLogicalAlarmSystem.Checked = bBlocked;
            toolStripMenuItemWriteSettingsInModule.Enabled = bConnected && bBlocked;
            toolStripMenuItemSaveCurrentSettingInRom.Enabled = bConnected && bBlocked;
            ToolStripMenuItemReinitializeRS485.Enabled = bConnected && bBlocked;
            ToolStripMenuItemReinitializeCAN.Enabled = bConnected && bBlocked;
            ToolStripMenuItemReinitializeGenerator.Enabled = bConnected && bBlocked;
            ToolStripMenuItemReinitializeLogic.Enabled = bConnected && bBlocked;
            m_LogicCommutationForm.SetActiveControls(bConnected, bBlocked);
            m_ConnectionInterfaceForm.SetActiveControls(bConnected, bBlocked);
            m_InformationForm.SetActiveControls(bConnected, bBlocked);
            m_PWMForm.SetActiveControls(bConnected, bBlocked);
        }

        /// <summary>
        /// Fills a SystemSettings with known values, serialises it with GetData and restores it
        /// into a second instance with SetData. Two round-tripped fields then appear in the window
        /// caption. For example, LogicMatrix[2].NumOutput is written as 2 % s_LogicOutsCount.
        /// </summary>
        void Test()
        {
            SystemSettings SysSettings = new SystemSettings();
            SysSettings.LogicOffStartUp = 11.1m;
            SysSettings.LogicIn_Delay = 2.2m;
            SysSettings.LogicIn_Inver_1 = false;
            SysSettings.LogicIn_Inver_2 = true;
            for (int i = 0; i < MK71DataClass.s_LogicInsCount; ++i)
            {
                SysSettings.LogicMatrix[i].NumOutput = (byte)(i % MK71DataClass.s_LogicOutsCount);
                SysSettings.LogicMatrix[i].Warning = false;
                SysSettings.LogicMatrix[i].Alarm = true;
            }

            byte[] by = SysSettings.GetData();

            SystemSettings SysSettingsRead = new SystemSettings();
            SysSettingsRead.SetData(by);

            Text = "LOSU: " + SysSettingsRead.LogicOffStartUp + ", LogMatr: " + SysSettingsRead.LogicMatrix[2].NumOutput;
        }

        /// <summary>
        /// Walks six groups of s_LogicInsCount / 6 inputs. All three arrays must have that shape,
        /// and each lamp gets its Inputs, Memory and TimeValid values in one Switch call.
        /// </summary>
        void SetLogicIns(bool[][] Inputs, bool[][] Memory, bool[][] TimeValid)
        {
            for (int i = 0; i < 6; ++i)
            {
                for (int j = 0; j < (MK71DataClass.s_LogicInsCount / 6); ++j)
                {
                    m_arLogicIns[i][j].Switch(Inputs[i][j], Memory[i][j], TimeValid[i][j]);
                }
            }
        }
        /// <summary>
        /// Outputs must hold at least s_LogicOutsCount entries.
        /// </summary>
        void SetLogicOuts(bool[] Outputs)
        {
            for (int i = 0; i < MK71DataClass.s_LogicOutsCount; ++i)
            {
                m_arLogicOuts[i].Switch(Outputs[i]);
            }
        }

        /// <summary>
        /// Maps the four CPLD status inputs and the two CPU inputs onto m_arAditionalIns, in the
        /// index order set up by AddAditionalIns.
        /// </summary>
        void SetAditionalIns(InOutStatus.TCPLD_Status CPLD_Status, InOutStatus.TCPU_InOutputs CPU_InOutputs)
        {
            m_arAditionalIns[0].Switch(CPLD_Status.inAdd1);
            m_arAditionalIns[1].Switch(CPLD_Status.inAdd2);
            m_arAditionalIns[2].Switch(CPLD_Status.inEna_Ext);
            m_arAditionalIns[3].Switch(CPLD_Status.inRes_Ext);
            m_arAditionalIns[4].Switch(CPU_InOutputs.inCPU1);
            m_arAditionalIns[5].Switch(CPU_InOutputs.inCPU2);
        }
        /// <summary>
        /// When CanWait is true, the two-argument Switch overload also shows each output's _Wait
        /// flag; otherwise only the on/off state is shown.
        /// </summary>
        void SetAditionalOuts(InOutStatus.TCPLD_Output CPLD_Output, bool CanWait)
        {
            if (CanWait)
            {
                m_arAditionalOuts[0].Switch(CPLD_Output.outProt, CPLD_Output.outProt_Wait);
                m_arAditionalOuts[1].Switch(CPLD_Output.outAdd1, CPLD_Output.outAdd1_Wait);
                m_arAditionalOuts[2].Switch(CPLD_Output.outAdd2, CPLD_Output.outAdd2_Wait);
            }
            else
            {
                m_arAditionalOuts[0].Switch(CPLD_Output.outProt);
                m_arAditionalOuts[1].Switch(CPLD_Output.outAdd1);
                m_arAditionalOuts[2].Switch(CPLD_Output.outAdd2);
            }
        }

        /// <summary>
        /// The index order must match AddStatus, where each lamp's label names the flag it shows.
        /// </summary>
        void SetStatus(InOutStatus.TStatusSys StatusSys)
        {
            m_arLogicStatus[0].Switch(StatusSys.ErrorLoadData);
            m_arLogicStatus[1].Switch(StatusSys.LoadDataReserv);
            m_arLogicStatus[2].Switch(StatusSys.LogicOffStartUp);
            m_arLogicStatus[3].Switch(StatusSys.LogicOffUser);
            m_arLogicStatus[4].Switch(StatusSys.InterfRS485_Off);
            m_arLogicStatus[5].Switch(StatusSys.InterfCAN_Off);
            m_arLogicStatus[6].Switch(StatusSys.PWM_Off);
            m_arLogicStatus[7].Switch(StatusSys.ErrorCPLD);
        }

        /// <summary>
        /// Expects at least eight entries, one per microswitch.
        /// </summary>
        void SetCPLD_KeysSetup(bool[] CPLD_KeysSetup)
        {
            for (int i = 0; i < 8; ++i)
            {
                m_arCPLD_Keys[i].Switch(CPLD_KeysSetup[i]);
            }
        }

        /// <summary>
        /// Used to re-post LoadFromStructure to the UI thread.
        /// </summary>
        public delegate void LoadFromStructureDelegate();
        /// <summary>
        /// Загружает данные из структуры и перерисовывает состояния
        /// </summary>
        public void LoadFromStructure()
        {
            // Nothing is redrawn while groupBoxOutputsPLIS is hidden, so a reply that arrives then
            // leaves the lamps on older data until the next one.
            if (groupBoxOutputsPLIS.Visible)
            {
                // The poll callback may run on a communication thread. BeginInvoke queues this
                // same method on the UI thread and returns at once, so the repaint happens later.
                if (groupBoxOutputsPLIS.InvokeRequired)
                {
                    LoadFromStructureDelegate MyDel = new LoadFromStructureDelegate(LoadFromStructure);
                    BeginInvoke(MyDel);
                    return;
                }
                try
                {
                    SetLogicIns(m_InOutStatus.Inputs, m_InOutStatus.Memory, m_InOutStatus.TimeValid);
                    SetLogicOuts(m_InOutStatus.LogicOutStatus.LogicOuts);
                    SetAditionalIns(m_InOutStatus.CPLD_Status, m_InOutStatus.CPU_InOutputs);
                    // Microswitch S3 (CPLD_KeySetup index 2) decides whether output wait states
                    // are shown.
                    SetAditionalOuts(m_InOutStatus.CPLD_Output, m_InOutStatus.CPLD_KeySetup[2]);
                    SetStatus(m_InOutStatus.StatusSys);
                    SetCPLD_KeysSetup(m_InOutStatus.CPLD_KeySetup);
                    SetWarningStatus(m_InOutStatus.LogicOutStatus.WarStatus);
                    SetAlarmStatus(m_InOutStatus.LogicOutStatus.AlarmStatus);
                    // Runs only when the module's user-lock flag differs from what the lock
                    // controls show. This is also what re-enables the lock item and button that
                    // LockLogicalAlarmSystem disables after sending its command.
                    if (toolStripMenuItemLogicalAlarmSystemLock.Checked != m_InOutStatus.StatusSys.LogicOffUser)
                    {
                        SetActiveControls(Singleton<ModuleCommunicator>.Instance().Opened, m_InOutStatus.StatusSys.LogicOffUser);
                    }
                }
                catch (Exception e)
                {
                    // Any exception while mapping the snapshot, such as an array shorter than
                    // expected, is reported here instead of leaving the method.
                    MessageBox.Show("Невозможно отобразить данные! Возможно данные повреждены." + e.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// The clicked history item's Tag must hold an int index into fileNames. Loading with
        /// Update true refreshes the child forms.
        /// </summary>
        void SelectFileHistory(object sender, EventArgs e)
        {
            LoadFromFile(m_FileHistoryList.fileNames[(int)((ToolStripMenuItem)sender).Tag], true);
        }

        public void AddInputs()
        {
            // Each group gets s_LogicInsCount / 6 slots. The loop below fills indexes 0 to 7, so
            // that quotient must be at least 8.
            for (int i = 0; i < 6; ++i)
                m_arLogicIns[i] = new Indicator[MK71DataClass.s_LogicInsCount / 6];
            // i is the column (0–3) and j the row (0–1); index and label number come from j*4 + i,
            // and the position is x = 8 + 36i, y = 24 + 34j. For i = 2, j = 1 the lamp is index 6,
            // labelled "7", at (80, 58) in each of the six group boxes.
            for (int i = 0; i < 4; ++i)
                for (int j = 0; j < 2; ++j)
                {
                    m_arLogicIns[0][(j * 4) + i] = new Indicator(8 + (36 * i), (34 * j) + 24, ((j * 4) + i + 1).ToString(), "Логический вход L1A" + ((j * 4) + i + 1), Color.Lime, Color.Yellow, groupBoxL1A, timerBlink);
                    m_arLogicIns[1][(j * 4) + i] = new Indicator(8 + (36 * i), (34 * j) + 24, ((j * 4) + i + 1).ToString(), "Логический вход L1B" + ((j * 4) + i + 1), Color.Lime, Color.Yellow, groupBoxL1B, timerBlink);
                    m_arLogicIns[2][(j * 4) + i] = new Indicator(8 + (36 * i), (34 * j) + 24, ((j * 4) + i + 1).ToString(), "Логический вход L1C" + ((j * 4) + i + 1), Color.Lime, Color.Yellow, groupBoxL1C, timerBlink);
                    m_arLogicIns[3][(j * 4) + i] = new Indicator(8 + (36 * i), (34 * j) + 24, ((j * 4) + i + 1).ToString(), "Логический вход L2A" + ((j * 4) + i + 1), Color.Lime, Color.Yellow, groupBoxL2A, timerBlink);
                    m_arLogicIns[4][(j * 4) + i] = new Indicator(8 + (36 * i), (34 * j) + 24, ((j * 4) + i + 1).ToString(), "Логический вход L2B" + ((j * 4) + i + 1), Color.Lime, Color.Yellow, groupBoxL2B, timerBlink);
                    m_arLogicIns[5][(j * 4) + i] = new Indicator(8 + (36 * i), (34 * j) + 24, ((j * 4) + i + 1).ToString(), "Логический вход L2C" + ((j * 4) + i + 1), Color.Lime, Color.Yellow, groupBoxL2C, timerBlink);
                }
        }

        public void AddOuts()
        {
            // One lamp per logic output, stacked 24 pixels apart from y = 20; output 3 (i = 2)
            // sits at y = 68.
            for (int i = 0; i < MK71DataClass.s_LogicOutsCount; ++i)
                m_arLogicOuts[i] = new Indicator(8, 20 + (24 * i), "outCPU" + (i + 1).ToString(), "Логический выход " + (i + 1).ToString(), Color.Lime, groupBoxOutputsCPU);
        }

        public void AddAditionalIns()
        {
            // Each pair shares x = 8 and sits at y = 16 and y = 36 inside its own group box. The
            // array indexes must stay aligned with SetAditionalIns.
            m_arAditionalIns[0] = new Indicator(8, 16, "inADD1", "Дополнительный вход 1 ПЛИС (inADD1)", Color.Lime, groupBoxPLISIns);
            m_arAditionalIns[1] = new Indicator(8, 36, "inADD2", "Дополнительный вход 2 ПЛИС (inADD2)", Color.Lime, groupBoxPLISIns);
            m_arAditionalIns[2] = new Indicator(8, 16, "inENA", "Вход блокировки логики защитного отключения (inENA)", Color.Lime, groupBoxManagePLISIns);
            m_arAditionalIns[3] = new Indicator(8, 36, "inRES", "Вход сброса ПЛИС (inRES)", Color.Lime, groupBoxManagePLISIns);
            m_arAditionalIns[4] = new Indicator(8, 16, "inCPU1", "Состояние дополнительного входа первого микроконтроллера (inCPU1)", Color.Lime, groupBoxCPUIns);
            m_arAditionalIns[5] = new Indicator(8, 36, "inCPU2", "Состояние дополнительного входа второго микроконтроллера (inCPU2)", Color.Lime, groupBoxCPUIns);
        }

        public void AddAditionalOuts()
        {
            // Built with timerBlink, unlike the other single-colour lamps, and spaced 24 pixels
            // apart from y = 20.
            m_arAditionalOuts[0] = new Indicator(8, 20, "outPROT", "Состояние основного выхода защиты ПЛИС (outPROT)", Color.Lime, groupBoxOutputsPLIS, timerBlink);
            m_arAditionalOuts[1] = new Indicator(8, 44, "outADD1", "Состояние дополнительного выхода 1 ПЛИС (outADD1)", Color.Lime, groupBoxOutputsPLIS, timerBlink);
            m_arAditionalOuts[2] = new Indicator(8, 68, "outADD2", "Состояние дополнительного выхода 2 ПЛИС (outADD2)", Color.Lime, groupBoxOutputsPLIS, timerBlink);
        }

        public void AddStatus()
        {
            // Two columns at x = 8 and x = 318 and four rows 24 pixels apart. The two error flags
            // use red; the others use yellow.
            m_arLogicStatus[0] = new Indicator(8, 20, "Ошибка чтения из энергонезависимой памяти (ErrLD)", "Ошибка чтения параметров работы из энергонезависимой памяти", Color.Red, groupBoxStatus);
            m_arLogicStatus[1] = new Indicator(318, 20, "Пар-ры прочитаны из резервной секции памяти (ResLD)", "Одна или несколько групп параметров работы прочитана из резервной секции энергонезависимой памяти", Color.Yellow, groupBoxStatus);
            m_arLogicStatus[2] = new Indicator(8, 44, "Блокировка лог. выходов после сброса модуля (LgOffSt)", "Блокировка работы логических выходов после сброса модуля", Color.Yellow, groupBoxStatus);
            m_arLogicStatus[3] = new Indicator(318, 44, "Блокировка лог. выходов пользователем (LgOffU)", "Блокировка работы логических выходов по команде пользователя", Color.Yellow, groupBoxStatus);
            m_arLogicStatus[4] = new Indicator(8, 68, "Интерфейс RS485 выключен (RS_Off)", "Интерфейс RS485 выключен", Color.Yellow, groupBoxStatus);
            m_arLogicStatus[5] = new Indicator(318, 68, "Интерфейс CAN2.0B выключен (CAN_Off)", "Интерфейс CAN2.0B выключен", Color.Yellow, groupBoxStatus);
            m_arLogicStatus[6] = new Indicator(8, 92, "Тестовый сигнал ШИМ не генерируется (PWM_Off)", "Тестовый сигнал ШИМ не генерируется", Color.Yellow, groupBoxStatus);
            m_arLogicStatus[7] = new Indicator(318, 92, "Неисправность ПЛИС (eCPLD)", "Неисправность ПЛИС", Color.Red, groupBoxStatus);
        }

        public void AddCPLD_Keys()
        {
            // The column is i / 4 and the row is i % 4, so x = 8 + 40*(i/4) and y = 20 + 24*(i%4).
            // S6 (i = 5) lands at (48, 44).
            for (int i = 0; i < 8; ++i)
            {
                m_arCPLD_Keys[i] = new Indicator(8 + 40 * (i / 4), 20 + 24 * (i % 4), "S" + (i + 1), "Состояние микропереключателя S" + (i + 1), Color.Lime, groupBoxCPLD_KeySetup);
            }
        }

        /// <summary>
        /// Paints the warning lamp yellow when set and grey (192,192,192) when clear. It draws into
        /// the label's bitmap, then invalidates the label so it redraws.
        /// </summary>
        void SetWarningStatus(bool Warning)
        {
            Color clr = Color.FromArgb(192, 192, 192);
            if (Warning)
            {
                clr = Color.Yellow;
            }
            using (Graphics Lamp = Graphics.FromImage(toolStripStatusLabelWarning.Image))
            using (SolidBrush Brush = new SolidBrush(clr))
            using (Pen Pen = new Pen(Color.Black))
            {
                // The ellipse width is read from the connection lamp's image. It equals this
                // lamp's width because the constructor creates every lamp bitmap at 9×9.
                Lamp.FillEllipse(Brush, 0, 0, toolStripStatusLabelOnConnect.Image.Width - 1, toolStripStatusLabelWarning.Image.Height - 1);
                Lamp.DrawEllipse(Pen, 0, 0, toolStripStatusLabelOnConnect.Image.Width - 1, toolStripStatusLabelWarning.Image.Height - 1);
            }
            toolStripStatusLabelWarning.Invalidate();
        }

        /// <summary>
        /// Works like the warning lamp, but paints red when the alarm is set.
        /// </summary>
        void SetAlarmStatus(bool Alarm)
        {
            Color clr = Color.FromArgb(192, 192, 192);
            if (Alarm)
            {
                clr = Color.Red;
            }
            using (Graphics Lamp = Graphics.FromImage(toolStripStatusLabelAlarm.Image))
            using (SolidBrush Brush = new SolidBrush(clr))
            using (Pen Pen = new Pen(Color.Black))
            {
                Lamp.FillEllipse(Brush, 0, 0, toolStripStatusLabelOnConnect.Image.Width - 1, toolStripStatusLabelAlarm.Image.Height - 1);
                Lamp.DrawEllipse(Pen, 0, 0, toolStripStatusLabelOnConnect.Image.Width - 1, toolStripStatusLabelAlarm.Image.Height - 1);
            }
            toolStripStatusLabelAlarm.Invalidate();
        }

        /// <summary>
        /// Saves state under HKEY_CURRENT_USER\Software\MK71App. CreateSubKey opens an existing key
        /// or creates it, so repeated saves overwrite values in place. Coordinates are stored as
        /// integers and visibility as the strings "True"/"False", the forms ReadFromRegistry
        /// expects.
        /// </summary>
        void WriteToRegistry()
        {
            Microsoft.Win32.RegistryKey CurrentUser, key;
            CurrentUser = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\MK71App");

            key = CurrentUser.CreateSubKey("Позиция\\Основное окно");
            key.SetValue("X", this.Left);
            key.SetValue("Y", this.Top);
            key.Close();

            key = CurrentUser.CreateSubKey("Позиция\\Логическая сигнализация");
            key.SetValue("Видимо", m_LogicCommutationForm.Visible.ToString());
            key.SetValue("X", m_LogicCommutationForm.Left);
            key.SetValue("Y", m_LogicCommutationForm.Top);
            key.Close();

            key = CurrentUser.CreateSubKey("Позиция\\Интерфейсы связи");
            key.SetValue("Видимо", m_ConnectionInterfaceForm.Visible.ToString());
            key.SetValue("X", m_ConnectionInterfaceForm.Left);
            key.SetValue("Y", m_ConnectionInterfaceForm.Top);
            key.Close();

            key = CurrentUser.CreateSubKey("Позиция\\Информация о модуле");
            key.SetValue("Видимо", m_InformationForm.Visible.ToString());
            key.SetValue("X", m_InformationForm.Left);
            key.SetValue("Y", m_InformationForm.Top);
            key.Close();

            key = CurrentUser.CreateSubKey("История");
            // History entries are written as Файл0, Файл1 and so on, in list order.
            for (int i = 0; i < m_FileHistoryList.fileNames.Count; ++i)
            {
                key.SetValue("Файл" + i.ToString(), m_FileHistoryList.fileNames[i]);
            }
            key.Close();

            key = CurrentUser.CreateSubKey("Настройки связи");
            key.SetValue("Com-порт", Singleton<ModuleCommunicator>.Instance().ComPortName);
            key.Close();

            CurrentUser.Close();
        }

        /// <summary>
        /// Returns false as soon as any expected subkey is missing, and MK71Form_Load then falls
        /// back to ReadFromSettings. Values applied before the missing key stay until that fallback
        /// overwrites them.
        /// </summary>
        bool ReadFromRegistry()
        {
            Microsoft.Win32.RegistryKey App;
            if ((App = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\MK71App")) == null)
            {
                return false;
            }

            Microsoft.Win32.RegistryKey key;
            if ((key = App.OpenSubKey("Позиция\\Основное окно")) == null)
            {
                return false;
            }
            // The (int) unboxing relies on WriteToRegistry having stored these values as integers.
            Left = (int)key.GetValue("X", 100);
            Top = (int)key.GetValue("Y", 100);
            key.Close();

            if ((key = App.OpenSubKey("Позиция\\Логическая сигнализация")) == null)
            {
                return false;
            }
            // Visibility was saved as a string, so it is cast to string and parsed. Setting
            // Visible to true shows the child form during load.
            m_LogicCommutationForm.Visible = Convert.ToBoolean((string)key.GetValue("Видимо", false));
            m_LogicCommutationForm.Left = (int)key.GetValue("X", 200);
            m_LogicCommutationForm.Top = (int)key.GetValue("Y", 200);
            key.Close();

            if ((key = App.OpenSubKey("Позиция\\Интерфейсы связи")) == null)
            {
                return false;
            }
            m_ConnectionInterfaceForm.Visible = Convert.ToBoolean((string)key.GetValue("Видимо", false));
            m_ConnectionInterfaceForm.Left = (int)key.GetValue("X", 300);
            m_ConnectionInterfaceForm.Top = (int)key.GetValue("Y", 300);
            key.Close();

            if ((key = App.OpenSubKey("Позиция\\Информация о модуле")) == null)
            {
                return false;
            }
            m_InformationForm.Visible = Convert.ToBoolean((string)key.GetValue("Видимо", false));
            m_InformationForm.Left = (int)key.GetValue("X", 400);
            m_InformationForm.Top = (int)key.GetValue("Y", 400);
            key.Close();

            if ((key = App.OpenSubKey("История")) == null)
            {
                return false;
            }
            // Reads up to FileListCapacity entries and passes "" to the history list for each one
            // that is missing.
            for (int i = 0; i < FileHistoryList.FileListCapacity; ++i)
                m_FileHistoryList.Add((string)key.GetValue("Файл" + i, ""));
            key.Close();

            if ((key = App.OpenSubKey("Настройки связи")) == null)
            {
                return false;
            }
            // Falls back to COM1 when no port is stored, then refreshes the menu checks to match.
            Singleton<ModuleCommunicator>.Instance().ComPortName = (string)key.GetValue("Com-порт", "COM1");
            UpdateComPortMenus();
            key.Close();

            App.Close();
            return true;
        }

        /// <summary>
        /// Writes window positions to MK71.xml in the current working directory. Each window is an
        /// Окно element whose namespace URI is the window's name. Its unprefixed X, Y and Видимо
        /// children inherit that namespace, which is how ReadFromXML tells them apart.
        /// </summary>
        void WriteToXML()
        {
            XmlTextWriter writer = new XmlTextWriter("MK71.xml", System.Text.Encoding.Unicode);
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 4;
            writer.WriteStartDocument();

            writer.WriteComment("Параметры расположения окон.");
            writer.WriteStartElement("Параметры");

            writer.WriteStartElement("Окно", "Основное");
            writer.WriteElementString("X", Left.ToString());
            writer.WriteElementString("Y", Top.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("Окно", "Логическая сигнализация");
            writer.WriteElementString("Видимо", m_LogicCommutationForm.Visible.ToString());
            writer.WriteElementString("X", m_LogicCommutationForm.Left.ToString());
            writer.WriteElementString("Y", m_LogicCommutationForm.Top.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("Окно", "Интерфейсы связи");
            writer.WriteElementString("Видимо", m_ConnectionInterfaceForm.Visible.ToString());
            writer.WriteElementString("X", m_ConnectionInterfaceForm.Left.ToString());
            writer.WriteElementString("Y", m_ConnectionInterfaceForm.Top.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("Окно", "Информация о модуле");
            writer.WriteElementString("Видимо", m_InformationForm.Visible.ToString());
            writer.WriteElementString("X", m_InformationForm.Left.ToString());
            writer.WriteElementString("Y", m_InformationForm.Top.ToString());
            writer.WriteEndElement();

            writer.WriteEndDocument();

            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Scans every node, dispatches on the element name and then on its inherited namespace URI
        /// to choose the window, and reads the element's text with ReadString. Names it does not
        /// list are ignored.
        /// </summary>
        void ReadFromXML()
        {
            XmlTextReader reader = new XmlTextReader("MK71.xml");
            // With no resolver set, no external resources named in the document are fetched.
            reader.XmlResolver = null;
            try
            {
                while (reader.Read())
                { 
                    switch (reader.Name)
                    {
                        case "X":
                            switch (reader.NamespaceURI)
                            {
                                case "Основное":
                                    Left = Convert.ToInt32(reader.ReadString());
                                    break;
                                case "Логическая сигнализация":
                                    m_LogicCommutationForm.Left = Convert.ToInt32(reader.ReadString());
                                    break;
                                case "Интерфейсы связи":
                                    m_ConnectionInterfaceForm.Left = Convert.ToInt32(reader.ReadString());
                                    break;
                                case "Информация о модуле":
                                    m_InformationForm.Left = Convert.ToInt32(reader.ReadString());
                                    break;
                            }
                            break;

                        case "Y":
                            switch (reader.NamespaceURI)
                            {
                                case "Основное":
                                    Top = Convert.ToInt32(reader.ReadString());
                                    break;
                                case "Логическая сигнализация":
                                    m_LogicCommutationForm.Top = Convert.ToInt32(reader.ReadString());
                                    break;
                                case "Интерфейсы связи":
                                    m_ConnectionInterfaceForm.Top = Convert.ToInt32(reader.ReadString());
                                    break;
                                case "Информация о модуле":
                                    m_InformationForm.Top = Convert.ToInt32(reader.ReadString());
                                    break;
                            }
                            break;

                        case "Видимо":
                            switch (reader.NamespaceURI)
                            {
                                case "Логическая сигнализация":
                                    m_LogicCommutationForm.Visible = Convert.ToBoolean(reader.ReadString());
                                    break;
                                case "Интерфейсы связи":
                                    m_ConnectionInterfaceForm.Visible = Convert.ToBoolean(reader.ReadString());
                                    break;
                                case "Информация о модуле":
                                    m_InformationForm.Visible = Convert.ToBoolean(reader.ReadString());
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            finally
            {
                // The reader is closed even when a value fails to convert; the exception still
                // leaves the method.
                reader.Close();
            }
        }

        /// <summary>
        /// Copies what WriteToRegistry stores, except the file history, into the application
        /// settings and saves them.
        /// </summary>
        void WriteToSettings()
        {
            Settings.Default.MainLocation = Location;
            Settings.Default.InformationLocation = m_InformationForm.Location;
            Settings.Default.InformationVisible = m_InformationForm.Visible;
            Settings.Default.ConnectionInterfaceLocation = m_ConnectionInterfaceForm.Location;
            Settings.Default.ConnectionInterfaceVisible = m_ConnectionInterfaceForm.Visible;
            Settings.Default.LogicSignalizationLocation = m_LogicCommutationForm.Location;
            Settings.Default.LogicSignalizationVisible = m_LogicCommutationForm.Visible;
            Settings.Default.ComPort = Singleton<ModuleCommunicator>.Instance().ComPortName;
            Settings.Default.Save();
        }

        void ReadFromSettings()
        {
            // Reload drops any unsaved in-memory values so that the stored ones are applied.
            Settings.Default.Reload();
            Location = Settings.Default.MainLocation;
            m_InformationForm.Visible = Settings.Default.InformationVisible;
            m_InformationForm.Location = Settings.Default.InformationLocation;
            m_ConnectionInterfaceForm.Visible = Settings.Default.ConnectionInterfaceVisible;
            m_ConnectionInterfaceForm.Location = Settings.Default.ConnectionInterfaceLocation;
            m_LogicCommutationForm.Visible = Settings.Default.LogicSignalizationVisible;
            m_LogicCommutationForm.Location = Settings.Default.LogicSignalizationLocation;
            Singleton<ModuleCommunicator>.Instance().ComPortName = Settings.Default.ComPort;
            UpdateComPortMenus();
        }

        /// <summary>
        /// The four Serialize calls fix the file layout: IDDevice, InterfRS485, InterfCAN,
        /// SystemSettings. LoadFromFile must read them back in that same order. FileMode.Create
        /// empties an existing file first.
        /// </summary>
        void SaveToFile(string FileName)
        {
            Stream saveFile = File.Open(FileName, FileMode.Create);
            try
            {
                BinaryFormatter saveFormatter = new BinaryFormatter();
                saveFormatter.Serialize(saveFile, m_InformationForm.iDDevice);
                saveFormatter.Serialize(saveFile, m_ConnectionInterfaceForm.interfRS485);
                saveFormatter.Serialize(saveFile, m_ConnectionInterfaceForm.interfCAN);
                saveFormatter.Serialize(saveFile, m_LogicCommutationForm.systemSettings);

                // History and caption change only after all four parts are written; on a
                // SerializationException a message is shown and both are skipped.
                m_FileHistoryList.Add(FileName);
                Text = System.IO.Path.GetFileName(FileName) + " - Настройка модуля МК71";
            }
            catch (SerializationException e)
            {
                MessageBox.Show("Невозможно сохранить настройки в файл. Причина: " + e.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closed on every path; exceptions other than SerializationException still leave
                // the method after the close.
                saveFile.Close();
            }
        }

        /// <summary>
        /// Reads the four structures in the order SaveToFile wrote them and assigns each to its
        /// child form. With Update true, each form redraws right after its part is read, so a
        /// failure midway leaves the earlier parts applied.
        /// </summary>
        void LoadFromFile(string FileName, bool Update)
        {
            if (File.Exists(FileName))
            {
                Stream loadFile = File.Open(FileName, FileMode.Open);
                try
                {
                    BinaryFormatter loadFormatter = new BinaryFormatter();
                    // The binder resolves each type name stored in the stream before the object is
                    // created.
                    loadFormatter.Binder = new SettingsFileBinder();
                    m_InformationForm.iDDevice = (IDDevice)loadFormatter.Deserialize(loadFile);
                    if (Update)
                        m_InformationForm.LoadFromStructure();
                    m_ConnectionInterfaceForm.interfRS485 = (InterfRS485)loadFormatter.Deserialize(loadFile);
                    m_ConnectionInterfaceForm.interfCAN = (InterfCAN)loadFormatter.Deserialize(loadFile);
                    if (Update)
                        m_ConnectionInterfaceForm.LoadFromStructure();
                    m_LogicCommutationForm.systemSettings = (SystemSettings)loadFormatter.Deserialize(loadFile);
                    if (Update)
                        m_LogicCommutationForm.LoadFromStructure();

                    m_FileHistoryList.Add(FileName);
                    // Storing the path in the save dialog makes a later Save write straight back
                    // to this file without asking.
                    saveFileDialog.FileName = FileName;
                    Text = System.IO.Path.GetFileName(FileName) + " - Настройка модуля МК71";
                }
                catch (SerializationException e)
                {
                    MessageBox.Show("Невозможно прочитать настройки из файла. Причина: " + e.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    loadFile.Close();
                }
            }
            else
            {
                MessageBox.Show("Файл не найден " + FileName, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The clicked item's text is the port name.
        /// </summary>
        void ChooseComPort(Object sender, EventArgs e)
        {
            Singleton<ModuleCommunicator>.Instance().ComPortName = ((ToolStripMenuItem)sender).Text;
            UpdateComPortMenus();
        }

        void UpdateComPortMenus()
        {
            // Every drop-down item is cast to ToolStripMenuItem, so only menu items may be added
            // to this menu.
            foreach (ToolStripItem toolStripItem in toolStripMenuItemChangeComPort.DropDownItems)
            {
                ((ToolStripMenuItem)toolStripItem).Checked = ((ToolStripMenuItem)toolStripItem).Text == Singleton<ModuleCommunicator>.Instance().ComPortName;
            }
        }

        /// <summary>
        /// Paints the link lamp lime when linked and grey otherwise; first re-posts itself to the
        /// UI thread when called from another thread.
        /// </summary>
        void OnLink(bool Linked)
        {
            if (groupBoxOutputsPLIS.InvokeRequired)
            {
                ModuleCommunicator.LinkStatusDelegate MyDel = new ModuleCommunicator.LinkStatusDelegate(OnLink);
                BeginInvoke(MyDel, Linked);
                return;
            }

            Color clr = Color.FromArgb(192, 192, 192);
            if (Linked)
            {
                clr = Color.Lime;
            }
            using (Graphics Lamp = Graphics.FromImage(toolStripStatusLabelOnConnect.Image))
            using (SolidBrush Brush = new SolidBrush(clr))
            using (Pen Pen = new Pen(Color.Black))
            {
                Lamp.FillEllipse(Brush, 0, 0, toolStripStatusLabelOnConnect.Image.Width - 1, toolStripStatusLabelOnConnect.Image.Height - 1);
                Lamp.DrawEllipse(Pen, 0, 0, toolStripStatusLabelOnConnect.Image.Width - 1, toolStripStatusLabelOnConnect.Image.Height - 1);
            }
            toolStripStatusLabelOnConnect.Invalidate();
        }

        /// <summary>
        /// Re-enables controls for the new connection state using the last known user-lock flag.
        /// Hiding the progress bar on disconnect keeps a read that was cut short from leaving it on
        /// screen.
        /// </summary>
        void ConnectStatus(bool IsConnected)
        {
            if (groupBoxOutputsPLIS.InvokeRequired)
            {
                ModuleCommunicator.ConnectStatusDelegate MyDel = new ModuleCommunicator.ConnectStatusDelegate(ConnectStatus);
                BeginInvoke(MyDel, IsConnected);
                return;
            }

            SetActiveControls(IsConnected, m_InOutStatus.StatusSys.LogicOffUser);

            if (!IsConnected) //Если отключились, то очищаем поля.
            {
                ClearForm();
                toolStripProgressBar.Visible = false;
            }
        }

        void CloseProgram(object sender, EventArgs e)
        {
            Close();
        }

        void About(object sender, EventArgs e)
        {
            m_AboutForm.ShowDialog(this);
        }

        /// <summary>
        /// In service mode the COM port form is shown modeless, or brought forward, and focus
        /// returns to the main window before connecting.
        /// </summary>
        void ConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_bServiceMode)
            {
                if (!m_ComPortForm.Visible)
                {
                    m_ComPortForm.Show(this);
                    Focus();
                }
                else
                {
                    m_ComPortForm.Focus();
                    Focus();
                }
            }
            // Each packet is built and its reference dropped, so its constructor must issue it.
            // The order sets the mode, creates the connection, then reads IDSoftware and IDDevice;
            // the last read has a callback that refreshes the information form.
            Singleton<ModuleCommunicator>.Instance().Connect();
            new SetOffModePacket_MC01();
            new SetI2C2ModePacket_MC01();
            new CreateConnectPacket_MC01();
            new ReadRequestPacket_MC01(m_InformationForm.iDSoftware, 0);
            new ReadRequestPacket_MC01(m_InformationForm.iDDevice, 0, m_InformationForm.LoadFromStructure);
        }

        void DisconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Singleton<ModuleCommunicator>.Instance().Disconnect();
        }

        /// <summary>
        /// Each command handler asks for confirmation and sends its single command packet only on
        /// Yes.
        /// </summary>
        void ResetModuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Выполнить сброс модуля?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                new CommandPacket_MC01(CommandPacket_MC01.ECodes.ResetModul, CommandPacket_MC01.EAdresses.ResetModul);
        }
        
        void ReinitializeLogicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Выполнить сброс логики защитного отключения?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                new CommandPacket_MC01(CommandPacket_MC01.ECodes.ResetOffLogic, CommandPacket_MC01.EAdresses.ReInitialize);
        }

        void SaveCurrentSettingInRomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Сохранить все настройки в энергонезависимой памяти?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                new CommandPacket_MC01(CommandPacket_MC01.ECodes.SaveAll, CommandPacket_MC01.EAdresses.SaveAll);
        }

        /// <summary>
        /// The window handlers share one pattern: show the single owned instance if it is hidden,
        /// otherwise bring it to the front.
        /// </summary>
        void LogicalAlarmSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!m_LogicCommutationForm.Visible)
            {
                m_LogicCommutationForm.Show(this);
            }
            else
            {
                m_LogicCommutationForm.Focus();
            }
        }

        void ConnectionInterfacesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!m_ConnectionInterfaceForm.Visible)
            {
                m_ConnectionInterfaceForm.Show(this);
            }
            else
            {
                m_ConnectionInterfaceForm.Focus();
            }
        }

        void AboutModule(object sender, EventArgs e)
        {
            if (!m_InformationForm.Visible)
            {
                m_InformationForm.Show(this);
            }
            else
            {
                m_InformationForm.Focus();
            }
        }

        /// <summary>
        /// Saves to both stores on every close, so whichever one Load reads next is up to date.
        /// </summary>
        void MK71Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            WriteToRegistry();
            WriteToSettings();
        }

        /// <summary>
        /// Tries the registry first and uses application settings only when the registry read stops
        /// early.
        /// </summary>
        void MK71Form_Load(object sender, EventArgs e)
        {
            if (!ReadFromRegistry())
            {
                ReadFromSettings();
            }
        }

        /// <summary>
        /// Saves without asking once a path is known from an earlier save or load; otherwise asks
        /// for one.
        /// </summary>
        void SaveFile(object sender, EventArgs e)
        {
            if (saveFileDialog.FileName != "")
            {
                SaveToFile(saveFileDialog.FileName);
            }
            else if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveToFile(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Always asks, and the chosen path stays in the dialog as the default for later Save
        /// calls.
        /// </summary>
        void SaveAsFile(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveToFile(saveFileDialog.FileName);
            }
        }

        void OpenFile(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadFromFile(openFileDialog.FileName, true);
            }
        }

        /// <summary>
        /// Registers .mk71 under HKEY_CLASSES_ROOT with the MK71App class. The class uses the first
        /// icon of the running executable and an open command that passes the quoted file path as
        /// the only argument, which the constructor then loads.
        /// </summary>
        void AssociateFiles(object sender, EventArgs e)
        {
            Microsoft.Win32.RegistryKey key;
            key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(".mk71");
            key.SetValue("", "MK71App");
            key.Close();
            key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("MK71App");

            Microsoft.Win32.RegistryKey sub_key = key.CreateSubKey("DefaultIcon");

            sub_key.SetValue("", Application.ExecutablePath + ",0");

            sub_key.Close();

            sub_key = key.CreateSubKey(@"Shell\Open\Command");
            sub_key.SetValue("", "\"" + Application.ExecutablePath + "\" \"%1\"");

            sub_key.Close();

            key.Close();
        }

        private void MK71Form_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used, and only if its extension is exactly ".mk71";
            // the comparison is case-sensitive.
            if (e.Data.GetDataPresent("FileName"))
            {
                string[] FileList = (string[])e.Data.GetData("FileNameW");
                if (Path.GetExtension(FileList[0]) == ".mk71")
                {
                    LoadFromFile(FileList[0], true);
                }
            }
        }

        private void MK71Form_DragOver(object sender, DragEventArgs e)
        {
            // The Copy effect is set only when the first file ends in ".mk71"; otherwise the
            // effect is left unchanged.
            if (e.Data.GetDataPresent("FileNameW"))
            {
                string[] FileList = (string[])e.Data.GetData("FileNameW");

                if (Path.GetExtension(FileList[0]) == ".mk71")
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// Callback for the seven reads issued by ReadSettingsFromModule. It may run off the UI
        /// thread, so the work is posted with BeginInvoke. The type's full name selects the step,
        /// so a renamed class or namespace falls to default.
        /// </summary>
        void StructureLoaded(MK71DataClass DataClass)
        {
            BeginInvoke(
                new EventHandler(delegate
                {
                    switch (DataClass.GetType().ToString())
                    {
                        case "MK71.IDSoftware":
                            // Progress is step × Maximum / 7 with integer division. With a Maximum
                            // of 100, IDSoftware shows 14, IDDevice 28, SystemSettings 42, and
                            // InterfCAN jumps to the full 100.
                            toolStripProgressBar.Value = toolStripProgressBar.Maximum / 7;
                            m_InformationForm.LoadFromStructure();
                            break;
                        case "MK71.IDDevice":
                            toolStripProgressBar.Value = 2 * toolStripProgressBar.Maximum / 7;
                            m_InformationForm.LoadFromStructure();
                            break;
                        case "MK71.SystemSettings":
                            toolStripProgressBar.Value = 3 * toolStripProgressBar.Maximum / 7;
                            m_LogicCommutationForm.LoadFromStructure();
                            break;
                        case "MK71.PWMSettings":
                            toolStripProgressBar.Value = 4 * toolStripProgressBar.Maximum / 7;
                            break;
                        case "MK71.PWMBuffer":
                            toolStripProgressBar.Value = 5 * toolStripProgressBar.Maximum / 7;
                            m_PWMForm.LoadFromStructure();
                            break;
                        case "MK71.InterfRS485":
                            toolStripProgressBar.Value = 6 * toolStripProgressBar.Maximum / 7;
                            break;
                        case "MK71.InterfCAN":
                            toolStripProgressBar.Value = toolStripProgressBar.Maximum;
                            m_ConnectionInterfaceForm.LoadFromStructure();
                            // Only the InterfCAN reply, the last of the requests queued, hides the
                            // bar; a disconnect also hides it through ConnectStatus.
                            toolStripProgressBar.Visible = false;
                            break;
                        default:
                            break;
                    }
                }
                )
            );
        }

        /// <summary>
        /// Resets and shows the bar, then queues a read for every settings structure;
        /// StructureLoaded handles each reply.
        /// </summary>
        private void ReadSettingsFromModule(object sender, EventArgs e)
        {
            toolStripProgressBar.Value = toolStripProgressBar.Minimum;
            toolStripProgressBar.Visible = true;

            new ReadRequestPacket_MC01(m_InformationForm.iDSoftware, 1, StructureLoaded);
            new ReadRequestPacket_MC01(m_InformationForm.iDDevice, 1, StructureLoaded);
            new ReadRequestPacket_MC01(m_LogicCommutationForm.systemSettings, 1, StructureLoaded);
            new ReadRequestPacket_MC01(m_PWMForm.pWMSettings, 1, StructureLoaded);
            new ReadRequestPacket_MC01(m_PWMForm.pWMBuffer, 1, StructureLoaded);
            new ReadRequestPacket_MC01(m_ConnectionInterfaceForm.interfRS485, 1, StructureLoaded);
            new ReadRequestPacket_MC01(m_ConnectionInterfaceForm.interfCAN, 1, StructureLoaded);
        }

        /// <summary>
        /// IDDevice is written only in service mode. The other five structures are written from the
        /// child forms' current values; IDSoftware is not written here.
        /// </summary>
        private void WriteSettingsToModule(object sender, EventArgs e)
        {
            if (MessageBox.Show("Записать настройки в модуль?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (m_bServiceMode)
                    new WriteRequestPacket_MC01(m_InformationForm.iDDevice, 1);
                new WriteRequestPacket_MC01(m_LogicCommutationForm.systemSettings, 1);
                new WriteRequestPacket_MC01(m_PWMForm.pWMSettings, 1);
                new WriteRequestPacket_MC01(m_PWMForm.pWMBuffer, 1);
                new WriteRequestPacket_MC01(m_ConnectionInterfaceForm.interfRS485, 1);
                new WriteRequestPacket_MC01(m_ConnectionInterfaceForm.interfCAN, 1);
            }
        }

        /// <summary>
        /// Disables both lock controls until LoadFromStructure sees the module's LogicOffUser flag
        /// differ from their Checked state and re-enables them. When unchecked it sends the lock
        /// command; when checked, the unlock command.
        /// </summary>
        private void LockLogicalAlarmSystem(object sender, EventArgs e)
        {
            toolStripMenuItemLogicalAlarmSystemLock.Enabled = false;
            toolStripButtonLogicalAlarmSystem.Enabled = false;
            if (!toolStripMenuItemLogicalAlarmSystemLock.Checked)
                new CommandPacket_MC01(CommandPacket_MC01.ECodes.UserLogicOff, CommandPacket_MC01.EAdresses.LogicSignalization);
            else
                new CommandPacket_MC01(CommandPacket_MC01.ECodes.UserLogicOn, CommandPacket_MC01.EAdresses.LogicSignalization);
        }

        /// <summary>
        /// Fires every 1500 ms. A disabled Connect item stands in for an open connection, so
        /// polling stops once SetActiveControls re-enables that item on disconnect.
        /// </summary>
        private void timerReadInOutStatus_Tick(object sender, EventArgs e)
        {
            if (toolStripMenuItemConnect.Enabled == false)
                new ReadRequestPacket_MC01(m_InOutStatus, 0, LoadFromStructure);
        }

        private void toolStripButtonShowAditionalInformation_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked when Click fires. Checked grows the window
            // to 408 pixels and shows the status and microswitch groups; unchecked shrinks it to
            // 284 and hides them.
            if (toolStripButtonShowAditionalInformation.Checked)
            {
                toolStripButtonShowAditionalInformation.Image = Resources.up;
                Height = 408;
            }
            else
            {
                toolStripButtonShowAditionalInformation.Image = Resources.down;
                Height = 284;
            }
            groupBoxStatus.Visible = toolStripButtonShowAditionalInformation.Checked;
            groupBoxCPLD_KeySetup.Visible = toolStripButtonShowAditionalInformation.Checked;
        }

        private void GenerateTestSignal(object sender, EventArgs e)
        {
            if (!m_PWMForm.Visible)
            {
                m_PWMForm.Show(this);
            }
            else
            {
                m_PWMForm.Focus();
            }
        }

        /// <summary>
        /// Writes a plain-text report: a heading, separator lines, each settings structure's own
        /// table written to the same stream, and a signature line with the current long date. Only
        /// IOException is caught and shown.
        /// </summary>
        private void CreateTextReport(object sender, EventArgs e)
        {
            if (saveFileDialogTextReport.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (System.IO.FileStream fs = System.IO.File.Create(saveFileDialogTextReport.FileName))
                    {
                        TxtTableWriter txtTableWriter = new TxtTableWriter(fs, 50, 12);
                        txtTableWriter.WriteHead("ПАРАМЕТРЫ НАСТРОЙКИ МОДУЛЯ МК71");
                        txtTableWriter.WriteSplitLine();
                        txtTableWriter.WriteSplitLine('*');
                        m_InformationForm.iDDevice.ToTextTable(fs);
                        m_InformationForm.iDSoftware.ToTextTable(fs);
                        txtTableWriter.WriteNextLine();
                        m_LogicCommutationForm.systemSettings.ToTextTable(fs);
                        m_ConnectionInterfaceForm.interfRS485.ToTextTable(fs);
                        m_ConnectionInterfaceForm.interfCAN.ToTextTable(fs);
                        m_PWMForm.pWMSettings.ToTextTable(fs);
                        txtTableWriter.WriteNextLine();
                        txtTableWriter.WriteCommonString(" Регулировщик _______________  Подпись _______________  Дата " + System.DateTime.Now.ToLongDateString());
                        fs.Close();
                    }
                }
                catch (System.IO.IOException ex)
                {
                    MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Like the other reinitialise items, reachable only while connected and blocked, as
        /// SetActiveControls sets.
        /// </summary>
        private void ReinitializeRS485(object sender, EventArgs e)
        {
            if (MessageBox.Show("Выполнить повторную инициализацию интерфейса RS485?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                new CommandPacket_MC01(CommandPacket_MC01.ECodes.ReInitializeRS485, CommandPacket_MC01.EAdresses.ReInitialize);
        }

        private void ReinitializeCAN(object sender, EventArgs e)
        {
            if (MessageBox.Show("Выполнить повторную инициализацию интерфейса CAN2.0B?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                new CommandPacket_MC01(CommandPacket_MC01.ECodes.ReInitializeCAN, CommandPacket_MC01.EAdresses.ReInitialize);
        }

        private void ReinitializeGenerator(object sender, EventArgs e)
        {
            if (MessageBox.Show("Выполнить повторную инициализацию ШИМ генератора?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                new CommandPacket_MC01(CommandPacket_MC01.ECodes.ReInitializePWM, CommandPacket_MC01.EAdresses.ReInitialize);
        }
    }
}
