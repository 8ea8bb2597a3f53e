/*
 * Edits the RS485 and CAN settings held in interfRS485 and interfCAN. Each time the form becomes
 * visible, the controls are filled from those objects. Any edit enables Accept, and Accept or OK
 * copies the controls back. Closing by the user only hides the form, so the instance and its
 * objects persist between showings. The toolbar builds read and write request packets from both
 * objects, and the CAN read packet is handed LoadFromStructure.
 */
using System;
using System.Windows.Forms;

namespace MK71
{
    public partial class MK71ConnectionInterfaceForm : Form
    {
        public MK71ConnectionInterfaceForm()
        {
            InitializeComponent();

            // The lists are bound before any load because LoadFromStructure and SaveToSructure
            // treat RSSpeed and CANSpeed as positions in these lists, not as speeds.
            comboBoxRSSpeed.DataSource = InterfRS485.s_RSSpeeds;
            comboBoxCANSpeed.DataSource = InterfCAN.s_CANSpeeds;
            this.m_ToolTipRSAddress = new System.Windows.Forms.ToolTip();
            this.m_ToolTipRSAddress.SetToolTip(textBoxRSAddress, "от 1 до 247");

            this.m_ToolTipCANAddress = new System.Windows.Forms.ToolTip();
            this.m_ToolTipCANAddress.SetToolTip(textBoxCANBasicAddress, "от 0 до 4095");
        }

        /// <summary>
        /// Reading needs only a connection; writing also needs IsBlocked to be true.
        /// </summary>
        public void SetActiveControls(bool IsConnected, bool IsBlocked)
        {
            toolStripButtonLoadFromModule.Enabled = IsConnected;
            toolStripButtonSaveToModule.Enabled = (IsConnected && IsBlocked);
        }

        public void LoadFromStructure()
        {
            // While the form is hidden nothing is copied; the VisibleChanged handler calls this
            // again when the form is shown, so the latest values are picked up then.
            if (Visible == true)
            {
                // When called from a thread other than the one that created the controls,
                // BeginInvoke reposts the call to that thread and returns without waiting.
                if (bAccept.InvokeRequired)
                {
                    MK71Form.LoadFromStructureDelegate delegateLoadFromStructure = LoadFromStructure;
                    this.BeginInvoke(delegateLoadFromStructure);
                }
                else
                {
                    try
                    {
                        // Setting these controls fires DataChange and the panel Enabled handlers,
                        // which turn Accept on, so Accept is switched off again at the end.
                        checkBoxRSEnabled.Checked = interfRS485.RSEnabled;
                        checkBoxRSChangeEnabled.Checked = interfRS485.RSChangeEnabled;
                        checkBoxRSOneWriteCommand.Checked = interfRS485.RSOneWriteCommand;
                        // A stored index outside the list, or a CANBasicTime outside the
                        // designer's 0.1 to 25.5 range, throws and lands in the catch below,
                        // leaving later controls unchanged.
                        comboBoxRSSpeed.SelectedIndex = interfRS485.RSSpeed;
                        textBoxRSAddress.Text = interfRS485.RSAddress.ToString();

                        checkBoxCANEnabled.Checked = interfCAN.CANEnabled;
                        numericUpDownCANBasicTime.Value = interfCAN.CANBasicTime;
                        comboBoxCANSpeed.SelectedIndex = interfCAN.CANSpeed;
                        textBoxCANBasicAddress.Text = interfCAN.CANBasicAddress.ToString();
                        // Any nonzero byte shows as checked.
                        checkBoxCANBasicDataOut1.Checked = Convert.ToBoolean(interfCAN.m_arCANBasicDataOut[0]);
                        checkBoxCANBasicDataOut2.Checked = Convert.ToBoolean(interfCAN.m_arCANBasicDataOut[1]);
                        checkBoxCANBasicDataOut3.Checked = Convert.ToBoolean(interfCAN.m_arCANBasicDataOut[2]);
                        checkBoxCANBasicDataOut4.Checked = Convert.ToBoolean(interfCAN.m_arCANBasicDataOut[3]);

                        bAccept.Enabled = false;
                    }
                    catch (Exception e)
                    {
                        // Controls set before the failure keep their new values, and Accept may
                        // stay enabled.
                        MessageBox.Show("Невозможно отобразить данные! Возможно данные повреждены. Ошибка: " + e.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the controls back into the structures. If an address text is empty or out of
        /// range, Convert throws after the earlier fields are already written. Accept then stays
        /// enabled, and OK keeps the form open for the value to be corrected.
        /// </summary>
        private void SaveToSructure()
        {
            try
            {
                interfRS485.RSEnabled = checkBoxRSEnabled.Checked;
                interfRS485.RSChangeEnabled = checkBoxRSChangeEnabled.Checked;
                interfRS485.RSOneWriteCommand = checkBoxRSOneWriteCommand.Checked;
                // Stores the list position; for example, the third entry is saved as 2.
                interfRS485.RSSpeed = comboBoxRSSpeed.SelectedIndex;
                // Convert.ToByte accepts 0 to 255; the narrower 1 to 247 range is applied only by
                // CheckByte when the box loses focus.
                interfRS485.RSAddress = Convert.ToByte(textBoxRSAddress.Text);

                interfCAN.CANEnabled = checkBoxCANEnabled.Checked;
                interfCAN.CANBasicTime = numericUpDownCANBasicTime.Value;
                interfCAN.CANSpeed = comboBoxCANSpeed.SelectedIndex;
                interfCAN.CANBasicAddress = Convert.ToUInt16(textBoxCANBasicAddress.Text);
                // A checked box is stored as 1, an unchecked one as 0.
                interfCAN.m_arCANBasicDataOut[0] = Convert.ToByte(checkBoxCANBasicDataOut1.Checked);
                interfCAN.m_arCANBasicDataOut[1] = Convert.ToByte(checkBoxCANBasicDataOut2.Checked);
                interfCAN.m_arCANBasicDataOut[2] = Convert.ToByte(checkBoxCANBasicDataOut3.Checked);
                interfCAN.m_arCANBasicDataOut[3] = Convert.ToByte(checkBoxCANBasicDataOut4.Checked);

                // Reached only when every field converted, so a disabled Accept is the success
                // signal that bOk_Click reads.
                bAccept.Enabled = false;
            }
            catch
            {
                MessageBox.Show("Невозможно сохранить данные!", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
 
        private void bOk_Click(object sender, EventArgs e)
        {
            // If nothing was edited, Accept is already disabled, and the save still runs before
            // the form hides.
            SaveToSructure();
            if (!bAccept.Enabled)
                Hide();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // Edits are not copied back; the next showing reloads the controls from the
            // structures.
            Hide();
        }

        private void bAccept_Click(object sender, EventArgs e)
        {
            SaveToSructure();
        }

        private void CheckByte(object sender, EventArgs e)
        {
            EditFunctions.CheckInt((TextBox)sender, 1, 247);
        }

        private void KeyPressUInt(object sender, KeyPressEventArgs e)
        {
            EditFunctions.KeyPressUInt(e);
        }

        private void CheckFloat01_Byte(object sender, EventArgs e)
        {
            EditFunctions.CheckFloat01((TextBox)sender, 0.1, 25.5);
        }

        private void KeyPressUFloat(object sender, KeyPressEventArgs e)
        {
            EditFunctions.KeyPressUFloat(e);
        }

        /// <summary>
        /// Other close reasons, such as application exit, still close the form.
        /// </summary>
        private void MK71ConnectionInterfaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void CheckUInt16(object sender, EventArgs e)
        {
            EditFunctions.CheckInt((TextBox)sender, 0, UInt16.MaxValue);
        }

        private void DataChange(object sender, EventArgs e)
        {
            bAccept.Enabled = true;
        }

        private void checkBoxCANEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel greys out its controls, but their values are still saved.
            panelInterfaceCAN.Enabled = checkBoxCANEnabled.Checked;
            DataChange(sender, e);
        }

        private void checkBoxRSEnabled_CheckedChanged(object sender, EventArgs e)
        {
            panelInterfaceRS485.Enabled = checkBoxRSEnabled.Checked;
            DataChange(sender, e);
        }

        private void MK71ConnectionInterfaceForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                LoadFromStructure();
            }
        }

        private void MK71ConnectionInterfaceForm_Load(object sender, EventArgs e)
        {
            comboBoxRSSpeed.DataSource = InterfRS485.s_RSSpeeds;
            comboBoxCANSpeed.DataSource = InterfCAN.s_CANSpeeds;
        }

        private void toolStripButtonLoadFromModule_Click(object sender, EventArgs e)
        {
            // The packets take the structures, not the controls; only the CAN request is given
            // LoadFromStructure.
            new Packets.ReadRequestPacket_MC01(interfRS485, 0);
            new Packets.ReadRequestPacket_MC01(interfCAN, 0, LoadFromStructure);
        }

        private void toolStripButtonSaveToModule_Click(object sender, EventArgs e)
        {
            // Sends the structures as last saved, so edits not yet applied with Accept or OK are
            // not written.
            if (MessageBox.Show("Записать настройки интерфейсов в модуль?", "Подтверждение", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                new Packets.WriteRequestPacket_MC01(interfRS485, 0);
                new Packets.WriteRequestPacket_MC01(interfCAN, 0);
            }
        }

    }
}
