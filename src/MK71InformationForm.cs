/*
 * Shows a module's software version and device identification in a dialog that is hidden rather
 * than closed, so one instance keeps its iDSoftware and iDDevice data between showings.
 * LoadFromStructure copies those two objects into the controls, and SaveToSructure parses the text
 * boxes back into iDDevice. Toolbar buttons start read and write packets on the same objects, and
 * the device read request is passed LoadFromStructure. In service mode the toolbar is shown, the
 * fields become editable and an extra button sends a save-information command; otherwise the
 * toolbar is hidden and the fields stay read-only.
 */
using System;
using System.Windows.Forms;
using MK71.Packets;
using System.Drawing;

namespace MK71
{
    public partial class MK71InformationForm : Form
    {
        /// <summary>
        /// LoadFromStructure formats this object's Version, Date and Time into labelVersion; the
        /// load button passes it to a read request.
        /// </summary>
        public IDSoftware iDSoftware = new IDSoftware();
        /// <summary>
        /// Holds the device fields shown on the form. SaveToSructure writes Number, Year and Order
        /// as UInt16 and Assembler and Adjuster as bytes, and the save button sends this object in
        /// a write request.
        /// </summary>
        public IDDevice iDDevice = new IDDevice();

        /// <summary>
        /// Set only by the boolean constructor and false with the parameterless one. It decides
        /// whether the EEPROM button exists, whether the toolbar is visible and whether the fields
        /// are editable.
        /// </summary>
        bool m_bServiceMode;

        #region init

        public MK71InformationForm()
        {
            InitializeComponent();
        }

        /// <param name="ServiceMode">True if form should be displayed in Service mode</param>
        public MK71InformationForm(bool ServiceMode)
            : this()
        {
            this.m_bServiceMode = ServiceMode;
            // The designer creates these text boxes read-only and borderless. This branch builds
            // the EEPROM button, which is created nowhere else, and turns all six fields into
            // editable boxes.
            if (m_bServiceMode)
            {
                //добавление дополнительной кнопки - запись в EEPROM
                toolStripButtonSaveToEEPROM = new ToolStripButton();
                    this.toolStripButtonSaveToEEPROM.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    this.toolStripButtonSaveToEEPROM.Image = MK71.Properties.Resources.save_ee_green16_h;
                    this.toolStripButtonSaveToEEPROM.ImageTransparentColor = System.Drawing.Color.Magenta;
                    this.toolStripButtonSaveToEEPROM.Name = "toolStripButtonSaveToEEPROM";
                    this.toolStripButtonSaveToEEPROM.Size = new System.Drawing.Size(23, 22);
                    this.toolStripButtonSaveToEEPROM.Text = "Сохранить в EEPROM";
                    this.toolStripButtonSaveToEEPROM.ToolTipText = "Сохранить в EEPROM";
                    this.toolStripButtonSaveToEEPROM.Click += new EventHandler(toolStripButtonSaveToEEPROM_Click);
                this.toolStrip.Items.Add(toolStripButtonSaveToEEPROM);
                //делает таблицу возможным к редактированию
                textBoxAdjuster.Enabled = true;
                textBoxAdjuster.ReadOnly = false;
                textBoxAdjuster.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                textBoxAdjuster.ForeColor = System.Drawing.SystemColors.WindowText;

                textBoxAssembler.Enabled = true;
                textBoxAssembler.ReadOnly = false;
                textBoxAssembler.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

                textBoxComment.Enabled = true;
                textBoxComment.ReadOnly = false;
                textBoxComment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

                textBoxNumber.Enabled = true;
                textBoxNumber.ReadOnly = false;
                textBoxNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

                textBoxOrder.Enabled = true;
                textBoxOrder.ReadOnly = false;
                textBoxOrder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

                textBoxYear.Enabled = true;
                textBoxYear.ReadOnly = false;
                textBoxYear.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }
        #endregion

        #region accessible

        /// <summary>
        /// Sets active controls and active actions in Information form to IsConnected flag
        /// </summary>
        public void SetActiveControls(bool IsConnected, bool IsBlocked)
        {
            //Считывание информации из модуля активно, только если модуль подключен
            toolStripButtonLoadFromModule.Enabled = IsConnected;
            //Запись информации возможна, если модуль подключен и заблокирован
            toolStripButtonSaveToModule.Enabled = IsConnected && IsBlocked;
            // toolStripButtonSaveToEEPROM is only created in service mode, so outside it the field
            // is null and must not be touched.
            if (m_bServiceMode)
            {
                toolStripButtonSaveToEEPROM.Enabled = IsConnected && IsBlocked;
            }
        }

        /// <summary>
        /// Loads information to controls from internal data structure
        /// </summary>
        public void LoadFromStructure()
        {
            // Runs only while the form is shown. A call while hidden does nothing, including the
            // VisibleChanged raised by Hide, and the next Show reloads.
            if (this.Visible)
            {
                // Calls from another thread are re-posted to the UI thread through BeginInvoke,
                // and this call returns at once without waiting for them.
                if (textBoxNumber.InvokeRequired)
                {
                        MK71Form.LoadFromStructureDelegate d = new MK71Form.LoadFromStructureDelegate(LoadFromStructure);
                        this.BeginInvoke(d);
                    return;
                }
                else
                {
                    // Any exception while formatting the fields shows one warning; fields already
                    // filled before it keep their new text.
                    try
                    {
                        //ПО
                        labelVersion.Text = "Версия ПО " + iDSoftware.Version
                                                         + " " + iDSoftware.Date
                                                         + " " + iDSoftware.Time;
                        //устройство
                        textBoxNumber.Text = iDDevice.Number.ToString();
                        textBoxYear.Text = iDDevice.Year.ToString();
                        textBoxOrder.Text = iDDevice.Order.ToString();
                        textBoxAssembler.Text = iDDevice.Assembler.ToString();
                        textBoxAdjuster.Text = iDDevice.Adjuster.ToString();
                        textBoxComment.Text = iDDevice.TextString;
                    }
                    catch
                    {
                        MessageBox.Show("Невозможно отобразить данные! Возможно данные повреждены.", "Внимание",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Saves information from controls to internal data structure; false if a value is wrong
        /// </summary>
        private bool SaveToSructure()
        {
            try
            {
                // Convert throws on empty text, non-digits or out-of-range values. For example,
                // "70000" in Number exceeds the UInt16 maximum of 65535 and jumps to the catch.
                // Fields assigned before the failing one keep their new values in iDDevice.
                iDDevice.Number = Convert.ToUInt16(textBoxNumber.Text);
                iDDevice.Year = Convert.ToUInt16(textBoxYear.Text);
                iDDevice.Order = Convert.ToUInt16(textBoxOrder.Text);
                iDDevice.Assembler = Convert.ToByte(textBoxAssembler.Text);
                iDDevice.Adjuster = Convert.ToByte(textBoxAdjuster.Text);
                iDDevice.TextString = textBoxComment.Text;
                return true;
            }
            catch
            {
                MessageBox.Show("Невозможно сохранить данные!", "Внимание",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
                return false;
            }
        }

        #endregion

        #region actions

        private void bOk_Click(object sender, EventArgs e)
        {
            // Hiding fires VisibleChanged, which reloads from the structure; it does not send
            // anything to the module. A wrong value keeps the form open.
            if (SaveToSructure())
                this.Hide();
        }

        private void MK71InformationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Если закрытие окна вызвано нажатием пользователя, то скрываем
            //а не закрываем форму
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling a user close and hiding keeps this instance and its data for the next
                // Show. Closes for any other reason go ahead.
                e.Cancel = true;
                this.Hide();
            }
        }

        private void MK71InformationForm_VisibleChanged(object sender, EventArgs e)
        {
            // Fires on both Show and Hide; LoadFromStructure itself skips the hidden case.
            LoadFromStructure();
        }

        private void KeyPressUInt(object sender, KeyPressEventArgs e)
        {
            // Shared by the five numeric text boxes; EditFunctions decides which key presses are
            // kept.
            EditFunctions.KeyPressUInt(e);
        }

        private void CheckUInt16(object sender, EventArgs e)
        {
            // Wired to Number, Year and Order, the fields SaveToSructure converts to UInt16. The
            // cast holds because only TextBoxes are wired to this handler.
            EditFunctions.CheckUInt16((TextBox)sender);
        }

        private void CheckByte(object sender, EventArgs e)
        {
            // Wired to Assembler and Adjuster, the fields SaveToSructure converts to bytes.
            EditFunctions.CheckByte((TextBox)sender);
        }

        /// <summary>
        /// Both requests use 0x00. Only the device request is given LoadFromStructure, so the
        /// software request alone does not redraw the form.
        /// </summary>
        private void toolStripButtonLoadFromModule_Click(object sender, EventArgs e)
        {
            //Загружаем информацию о ПО
            new ReadRequestPacket_MC01(iDSoftware, 0x00);
            //А потом о устройстве
            new ReadRequestPacket_MC01(iDDevice, 0x00, LoadFromStructure);
        }

        private void toolStripButtonSaveToModule_Click(object sender, EventArgs e)
        {
            // Declining the confirmation leaves both the controls and iDDevice unchanged.
            if (MessageBox.Show("Записать информацию в модуль?", "Подтверждение",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Controls are copied into iDDevice first; if a conversion fails the warning
                // appears and nothing is sent.
                if (SaveToSructure())
                    new WriteRequestPacket_MC01(iDDevice, 0x00);
            }
        }

        private void MK71InformationForm_Load(object sender, EventArgs e)
        {
            toolStrip.Visible = m_bServiceMode;
            // Convert.ToInt32(!m_bServiceMode) is 1 outside service mode and 0 in it. With a
            // 25-pixel toolbar, the form shrinks by 25 pixels only when the toolbar is hidden.
            this.Height -= toolStrip.Height * Convert.ToInt32(!m_bServiceMode);//если сервисный режим не активен, то прячем еще и тулбар
        }

        private void toolStripButtonSaveToEEPROM_Click(object sender, EventArgs e)
        {
            // Repeats the mode check even though this button is only built in service mode.
            if (m_bServiceMode)//кнопки с таким функционалом доступны только в сервисном режиме!
            {
                if (MessageBox.Show("Записать информацию о модуле в энергонезависимую память?", "Подтверждение",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Carries no form data, so edits still in the text boxes are not part of this
                    // command.
                    new CommandPacket_MC01(CommandPacket_MC01.ECodes.SaveInformation,
                                                           CommandPacket_MC01.EAdresses.SaveInformation);
                }
            }
        }
        #endregion
    }
}
