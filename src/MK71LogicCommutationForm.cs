/*
 * Edits the logic-signalling settings held in systemSettings. Showing the form fires
 * VisibleChanged, which copies the structure into the controls through LoadFromStructure. Any edit
 * fires DataChange, which enables Accept. Accept or OK copies the controls back through
 * SaveToSructure. The matrix rows are LogicElementGroup objects that the constructor builds, one
 * per LogicMatrixSize entry. The toolbar reads and writes systemSettings with packets, and a
 * successful read reloads the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MK71.Packets;

namespace MK71
{
    public partial class MK71LogicCommutationForm : Form
    {
        public SystemSettings systemSettings = new SystemSettings();
        /// <summary>
        /// Bundles the four controls of one matrix row, placed directly on a parent at fixed
        /// offsets from x, so the row can be shown, enabled, filled and read as a unit.
        /// </summary>
        public class LogicElementGroup
        {
            private Label lInputIndex;
            private ComboBox cbNumOutput;
            private CheckBox cbWarning;
            private CheckBox cbAlarm;

            public LogicElementGroup(string Name, int x, int y, Control Parent, EventHandler DataChange)
            {
                 lInputIndex = new Label();
                 lInputIndex.Text = Name;
                 lInputIndex.Width = 244;
                 lInputIndex.Left = x;
                 lInputIndex.Top = y + 4;

                 cbNumOutput = new ComboBox();
                 // The item index equals the stored output number: index 0 ("-") is 0 and "1" to
                 // "3" are 1 to 3. Set and Get rely on this mapping.
                 cbNumOutput.Items.Add("-");
                 cbNumOutput.Items.Add("1");
                cbNumOutput.Items.Add("2");
                cbNumOutput.Items.Add("3");
                cbNumOutput.DropDownStyle = ComboBoxStyle.DropDownList;
                cbNumOutput.Width = 40;
                cbNumOutput.Left = x + 250;
                cbNumOutput.Top = y;
                // Every control of the row reports to the same handler, so any change enables
                // Accept, including a change made in code by Set.
                cbNumOutput.SelectedIndexChanged += new EventHandler(DataChange);

                 cbWarning = new CheckBox();
                 cbWarning.Text = "";
                cbWarning.AutoSize = false;
                cbWarning.Width = 14;
                cbWarning.Left = x + 296;
                cbWarning.Top = y;
                cbWarning.CheckedChanged += new EventHandler(DataChange);

                cbAlarm = new CheckBox();
                cbAlarm.Text = "";
                cbAlarm.AutoSize = false;
                cbAlarm.Width = 14;
                cbAlarm.Left = x + 317;
                cbAlarm.Top = y;
                cbAlarm.CheckedChanged += new EventHandler(DataChange);

                Parent.Controls.Add(lInputIndex);
                Parent.Controls.Add(cbNumOutput);
                Parent.Controls.Add(cbWarning);
                Parent.Controls.Add(cbAlarm);
        }

        /// <summary>
        /// The getter reads only the combo box, while the setter keeps all four controls in step.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return cbNumOutput.Enabled;
            }
            set
            {
                lInputIndex.Enabled = value;
                cbNumOutput.Enabled = value;
                cbWarning.Enabled = value;
                cbAlarm.Enabled = value;
            }
        }

        public bool Visible
        {
            get
            {
                return cbNumOutput.Visible;
            }
            set
            {
                lInputIndex.Visible = value;
                cbNumOutput.Visible = value;
                cbWarning.Visible = value;
                cbAlarm.Visible = value;
            }

        }

        /// <summary>
        /// Setting SelectedIndex to a NumOutput above 3 throws ArgumentOutOfRangeException, which
        /// LoadFromStructure catches and reports.
        /// </summary>
        public void Set(SystemSettings.TLogicElement LogicElement)
        {
            cbNumOutput.SelectedIndex = LogicElement.NumOutput;
            cbWarning.Checked = LogicElement.Warning;
            cbAlarm.Checked = LogicElement.Alarm;
        }

        /// <summary>
        /// With no selection SelectedIndex is -1, which the byte cast turns into 255.
        /// </summary>
        public SystemSettings.TLogicElement Get()
        {
            return new SystemSettings.TLogicElement((byte)cbNumOutput.SelectedIndex, cbWarning.Checked, cbAlarm.Checked);
        }

        }
        LogicElementGroup[] logicElementGroup = new LogicElementGroup[SystemSettings.LogicMatrixSize];

        public MK71LogicCommutationForm()
        {
            InitializeComponent();
            // Draws a 9x9 yellow dot with a black outline as the header icon of the warning
            // column; the alarm header below gets a red one.
            labelWarning.Image = new Bitmap(9, 9);
            labelWarning.ImageAlign = ContentAlignment.MiddleLeft;
            Graphics tempGraph = Graphics.FromImage(labelWarning.Image);
            tempGraph.FillEllipse(new SolidBrush(Color.Yellow), 0, 0, labelWarning.Image.Width - 1, labelWarning.Image.Height - 1);
            tempGraph.DrawEllipse(new Pen(Color.Black), 0, 0, labelWarning.Image.Width - 1, labelWarning.Image.Height - 1);
            labelWarning.Invalidate();

            labelAlarm.Image = new Bitmap(9, 9);
            labelAlarm.ImageAlign = ContentAlignment.MiddleLeft;
            tempGraph = Graphics.FromImage(labelAlarm.Image);
            tempGraph.FillEllipse(new SolidBrush(Color.Red), 0, 0, labelAlarm.Image.Width - 1, labelAlarm.Image.Height - 1);
            tempGraph.DrawEllipse(new Pen(Color.Black), 0, 0, labelAlarm.Image.Width - 1, labelAlarm.Image.Height - 1);
            labelAlarm.Invalidate();


            // k counts the rows placed so far whose name is not "Резерв", so such rows take no
            // vertical space and the next row is laid over them. Every 8 rows a separator is drawn
            // 6 pixels above the row and the gap grows by 8. Example: if rows 0 to 7 all counted,
            // row 8 has k = 8, separator Top 240 and row Top 246.
            int k = 0;
            for (int i = 0; i < SystemSettings.LogicMatrixSize; i++)
            {
                if (i % 8 == 0)
                {
                    Panel panel = new Panel();
                    panel.Width = 330;
                    panel.Height = 1;
                    panel.Left = 8;
                    panel.Top = 24 + 26 * k + 8 * (i / 8);
                    panel.BorderStyle = BorderStyle.FixedSingle;
                    panelLogicMatrix.Controls.Add(panel);
                }
                logicElementGroup[i] = new LogicElementGroup(
                                                        SystemSettings.LogicMatrixNames[i], 
                                                        8, 
                                                        30 + 26 * k + (i / 8) * 8, 
                                                        panelLogicMatrix, 
                                                        new EventHandler(DataChange));

                k += Convert.ToInt32(SystemSettings.LogicMatrixNames[i] != "Резерв");
            }

            // These rows are still loaded and saved by the loops, but they are hidden (4 to 7, 11,
            // 15) or greyed out (24, 27) so the user cannot change them.
            logicElementGroup[4].Visible = false;
            logicElementGroup[5].Visible = false;
            logicElementGroup[6].Visible = false;
            logicElementGroup[7].Visible = false;

            logicElementGroup[11].Visible = false;
            logicElementGroup[15].Visible = false;
            logicElementGroup[24].Enabled = false;
            logicElementGroup[27].Enabled = false;
        }


        /// <summary>
        /// Loading needs only a connection, while writing to the module also requires IsBlocked.
        /// </summary>
        public void SetActiveControls(bool IsConnected, bool IsBlocked)
        {
            toolStripButtonLoadFromModule.Enabled = IsConnected;
            toolStripButtonSaveToModule.Enabled = IsConnected && IsBlocked;  
        }
        /// <summary>
        /// Does nothing while the form is hidden, because VisibleChanged calls it again when the
        /// form is shown.
        /// </summary>
        public void LoadFromStructure()
        {
            if (Visible)
            {
                // When called from another thread, such as the read packet's success callback, it
                // queues itself on the UI thread with BeginInvoke and returns at once.
                if (bAccept.InvokeRequired)
                {
                    MK71Form.LoadFromStructureDelegate d = new MK71Form.LoadFromStructureDelegate(LoadFromStructure);
                    this.BeginInvoke(d);
                    return;
                }

                try
                {
                    // NumericUpDown.Value throws if the stored value lies outside the designer
                    // limits of 0.1 to 25.5. The catch then reports the data as damaged and leaves
                    // the later controls unchanged.
                    numericUpDownLogicOffStartUp.Value = systemSettings.LogicOffStartUp;
                    numericUpDownLogicIn_Delay.Value = systemSettings.LogicIn_Delay;
                    radioButtonlogicIn_Inver_1_0.Checked = !systemSettings.LogicIn_Inver_1;
                    radioButtonlogicIn_Inver_1_1.Checked = systemSettings.LogicIn_Inver_1;
                    radioButtonlogicIn_Inver_2_0.Checked = !systemSettings.LogicIn_Inver_2;
                    radioButtonlogicIn_Inver_2_1.Checked = systemSettings.LogicIn_Inver_2;


                    for (int i = 0; i < SystemSettings.LogicMatrixSize; i++)
                    {
                        logicElementGroup[i].Set(systemSettings.LogicMatrix[i]);
                    }

                    // Filling the controls fired DataChange, so Accept is disabled only after all
                    // of them are set, which leaves the freshly loaded state marked as unchanged.
                    bAccept.Enabled = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Невозможно отобразить данные! Возможно данные повреждены. Ошибка: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


        /// <summary>
        /// Copies the controls back into systemSettings; the second radio button of each pair means
        /// the input is inverted. If an exception occurs, Accept stays enabled because it is
        /// disabled only at the end.
        /// </summary>
        private void SaveToSructure()
        {
            try
            {
                systemSettings.LogicOffStartUp = numericUpDownLogicOffStartUp.Value;
                systemSettings.LogicIn_Delay = numericUpDownLogicIn_Delay.Value;

                systemSettings.LogicIn_Inver_1 = radioButtonlogicIn_Inver_1_1.Checked;
                systemSettings.LogicIn_Inver_2 = radioButtonlogicIn_Inver_2_1.Checked;

                for (int i = 0; i < SystemSettings.LogicMatrixSize; i++)
                {
                    systemSettings.LogicMatrix[i] = logicElementGroup[i].Get();
                }

                bAccept.Enabled = false;

            }
            catch
            {
                MessageBox.Show("Невозможно сохранить данные!", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void DataChange(object sender, EventArgs e)
        {
            bAccept.Enabled = true;
        }

        /// <summary>
        /// A user close only hides the form, so the same instance and its row controls are reused
        /// next time. Closes for any other reason go ahead.
        /// </summary>
        private void MK71LogicCommutationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void dataGridViewLogicMatrix_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridViewLogicMatrix_KeyPress(object sender, KeyPressEventArgs e)
        {
            EditFunctions.KeyPressUInt(e);
        }

        private void bAccept_Click(object sender, EventArgs e)
        {
            SaveToSructure();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            SaveToSructure();
            Hide();
        }

        private void MK71LogicCommutationForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                LoadFromStructure();
            }

        }

        /// <summary>
        /// The packet is created and not kept. It is given systemSettings and uses
        /// LoadFromStructure as its success callback, which redraws the controls if the form is
        /// visible.
        /// </summary>
        private void toolStripButtonLoadFromModule_Click(object sender, EventArgs e)
        {
            new ReadRequestPacket_MC01(systemSettings, 0, new SmallReadRequestPacket_MC01.OnSuccessFunction(LoadFromStructure));
        }

        /// <summary>
        /// Sends systemSettings as it stands, so edits not yet applied with Accept or OK are not
        /// written.
        /// </summary>
        private void toolStripButtonSaveToModule_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Записать настройки логической сигнализации в модуль?",
                        "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                new WriteRequestPacket_MC01(systemSettings, 0);
            }
        }
    }
}
