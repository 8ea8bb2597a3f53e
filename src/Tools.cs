/*
 * Shared helpers for the application's window code. They include a generic lazily created
 * singleton and a packet queue built on it, and a recent-files list of at most four entries that
 * drives menu items. A log window is fed by events of the ModuleCommunicator singleton, and an
 * about box fills its labels from the assembly's version data. A serialization binder limits which
 * types a settings file may load, and a writer lays out fixed-width text tables in code page 1251.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace MK71
{
public class Singleton<T> where T: class, new()
{
    /// <summary>
    /// One field exists per closed generic type, so Singleton&lt;X&gt;.Instance() gives the same
    /// object everywhere X is used.
    /// </summary>
    static T self = null;
    public static T Instance()
    {
        // The instance is created on the first call and reused on every later one.
        if (object.ReferenceEquals(self, null))
        {
            self = new T();
        }
        return self;
    }
    protected Singleton() { }
}

/// <summary>
/// Instance() inherited here returns the shared SynchPriorityQueue, the same object as
/// Singleton&lt;SynchPriorityQueue&lt;Packets.Packet_MC01&gt;&gt;.Instance(); the private
/// constructor keeps this class itself from being created.
/// </summary>
public class PacketsMC01Queue : Singleton<SynchPriorityQueue<Packets.Packet_MC01>> //Синглетон очереди принятых пакетов опроса модуля
{
    private PacketsMC01Queue(){}
}


//Список историй файлов
public class FileHistoryList
{
    public const int FileListCapacity = 4;
    /// <summary>
    /// Oldest file name first, newest last.
    /// </summary>
    public List<string> fileNames = new List<string>(FileListCapacity);
    ToolStripMenuItem[] miFileHistory = new ToolStripMenuItem[FileListCapacity];
    public FileHistoryList(ToolStripMenuItem Parent, EventHandler fileHistoryMenuItemClick)
	{
        //создание и инициализация пунктов меню истории файлов
        for (int i = 0; i < FileListCapacity; i++)
        {
            miFileHistory[i] = new ToolStripMenuItem();
            // Tag holds the item's position, matching the index into fileNames that
            // UpdateFileHistory shows on it.
            miFileHistory[i].Tag = i;
            miFileHistory[i].Click += fileHistoryMenuItemClick;
            // Each new item is inserted at position 6 and pushes earlier ones down, so the menu
            // shows item 3 on top and item 0 at the bottom.
            Parent.DropDownItems.Insert(6, miFileHistory[i]);
        }
        UpdateFileHistory();
    }
    public void Add(string FileName)
    {
        // Empty names are ignored and leave the list and menu unchanged.
        if (FileName == "")
        {
            return;
        }
        //удаление одинаковых имен в списке
        foreach(string S in fileNames)
        {
            if (S == FileName)
            {
                fileNames.Remove(S);
                // Leaving the loop right after Remove avoids continuing a foreach over a list that
                // has just changed, which would throw.
                break;
            }
        }
        //удаление первого элемента, если достигнут максимальный размер списка
        if (fileNames.Count >= FileListCapacity)
        {
            // The oldest entry goes first. Adding "e" to [a,b,c,d] gives [b,c,d,e], while
            // re-adding "b" gives [a,c,d,b] with no removal.
            fileNames.RemoveAt(0);
        }
        //добавление нового элемента списка в конец
        fileNames.Add(FileName);
        UpdateFileHistory();
    }
    private void UpdateFileHistory()
    {
        //обновление пунктов меню истории файлов
        for (int i = 0; i < FileListCapacity; i++)
        {
            if (i < fileNames.Count)
            {
                // Numbers count down from the newest: with four names, index 3 (newest, shown on
                // top) reads "1." and index 0 reads "4.". Only the file name, without its folder,
                // is shown.
                miFileHistory[i].Text = (fileNames.Count - i).ToString() + ". " + Path.GetFileName(fileNames[i]);
                miFileHistory[i].Visible = true;
            }
            else
            {
                miFileHistory[i].Visible = false;
            }
        }
    }
}

//Форма для логирования обмена с COM портом
public class ComPortForm : Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ListBox logListBox;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComPortForm));
        this.logListBox = new System.Windows.Forms.ListBox();
        this.SuspendLayout();
        // 
        // logListBox
        // 
        resources.ApplyResources(this.logListBox, "logListBox");
        this.logListBox.FormattingEnabled = true;
        this.logListBox.Name = "logListBox";
        // 
        // ComPortForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.logListBox);
        this.DoubleBuffered = true;
        this.Name = "ComPortForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComPortForm_FormClosing);
        this.ResumeLayout(false);
    }

    public ComPortForm()
	{
		InitializeComponent();
        // The handlers stay attached for the form's life, which is why closing by the user only
        // hides it.
        Singleton<ModuleCommunicator>.Instance().OnLog += new ModuleCommunicator.LogHandler(AddToLog);
        Singleton<ModuleCommunicator>.Instance().OnDump += new ModuleCommunicator.DumpHandler(AddDumpToLog);
        Singleton<ModuleCommunicator>.Instance().OnAnswerError += new ModuleCommunicator.AnswerErrorHandler(ShowMessage);
    }

    private void AddDumpToLog(string DumpCaption, byte[] Buff)
    {
        if (this.Visible)
        {
            AddToLog(DumpCaption + " " + Buff.Length.ToString() + " байт:");
            string ASCIIDumpStr;
            // Row count is (Length-1)/16+1: 20 bytes give 2 rows of 16 and 4. An empty buffer
            // gives one empty row, which AddToLog skips.
            for (int i = 0; i < (Buff.Length - 1) / 16 + 1; i++)
            {
                ASCIIDumpStr = "";
                for (int k = 0; k < Math.Min(16, Buff.Length - (i * 16)); k++)
                {
                    // Each byte is written as hex right-aligned in two columns and padded with a
                    // space, not a zero.
                    ASCIIDumpStr += string.Format("{0,2:X}", Buff[(i * 16) + k]) + " ";
                }
                AddToLog(ASCIIDumpStr);
            }
        }
    }

    //процедура логирования
    private void AddToLog(string Text)
    {
        //если окно открыто и вызов извне
        if (this.Visible && logListBox.InvokeRequired)
        {
            // BeginInvoke queues the add without blocking the caller.
            logListBox.BeginInvoke(new EventHandler((s, e) =>
                {
                    // Setting SelectedIndex to the new item's index selects the latest line.
                    if (Text != "") logListBox.SelectedIndex = logListBox.Items.Add(Text);
                }));
        }
        //вызов из потока окна
        else if (this.Visible && Text != "")
        {
            // Lines arriving while the form is hidden are dropped rather than stored.
            logListBox.SelectedIndex = logListBox.Items.Add(Text);
        }
    }
    private void ShowMessage(string strMessage)
    {
        MessageBox.Show(strMessage, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
    private void ComPortForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
        {
            // Only a close by the user is cancelled and turned into a hide. Other close reasons,
            // such as application shutdown, close the form normally.
            e.Cancel = true;
            this.Hide();
        }
    }
}

//Форма для окна "О программе"
public class AboutForm : Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel aboutPanel;
	private System.Windows.Forms.Button bOk;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label lCompany;
    private System.Windows.Forms.Label lProduct;
    private System.Windows.Forms.Label lComment;
    private System.Windows.Forms.Label lVersion;
    private System.Windows.Forms.Label lName;
    private System.Windows.Forms.LinkLabel linkLabel1;
	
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        this.aboutPanel = new System.Windows.Forms.Panel();
        this.linkLabel1 = new System.Windows.Forms.LinkLabel();
        this.lComment = new System.Windows.Forms.Label();
        this.lVersion = new System.Windows.Forms.Label();
        this.lName = new System.Windows.Forms.Label();
        this.lProduct = new System.Windows.Forms.Label();
        this.lCompany = new System.Windows.Forms.Label();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.bOk = new System.Windows.Forms.Button();
        this.aboutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // aboutPanel
        // 
        this.aboutPanel.AccessibleDescription = null;
        this.aboutPanel.AccessibleName = null;
        resources.ApplyResources(this.aboutPanel, "aboutPanel");
        this.aboutPanel.BackColor = System.Drawing.Color.White;
        this.aboutPanel.BackgroundImage = null;
        this.aboutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.aboutPanel.Controls.Add(this.linkLabel1);
        this.aboutPanel.Controls.Add(this.lComment);
        this.aboutPanel.Controls.Add(this.lVersion);
        this.aboutPanel.Controls.Add(this.lName);
        this.aboutPanel.Controls.Add(this.lProduct);
        this.aboutPanel.Controls.Add(this.lCompany);
        this.aboutPanel.Controls.Add(this.pictureBox1);
        this.aboutPanel.Font = null;
        this.aboutPanel.Name = "aboutPanel";
        // 
        // linkLabel1
        // 
        this.linkLabel1.AccessibleDescription = null;
        this.linkLabel1.AccessibleName = null;
        resources.ApplyResources(this.linkLabel1, "linkLabel1");
        this.linkLabel1.Font = null;
        this.linkLabel1.Name = "linkLabel1";
        this.linkLabel1.TabStop = true;
        // 
        // lComment
        // 
        this.lComment.AccessibleDescription = null;
        this.lComment.AccessibleName = null;
        resources.ApplyResources(this.lComment, "lComment");
        this.lComment.Font = null;
        this.lComment.Name = "lComment";
        // 
        // lVersion
        // 
        this.lVersion.AccessibleDescription = null;
        this.lVersion.AccessibleName = null;
        resources.ApplyResources(this.lVersion, "lVersion");
        this.lVersion.Font = null;
        this.lVersion.Name = "lVersion";
        // 
        // lName
        // 
        this.lName.AccessibleDescription = null;
        this.lName.AccessibleName = null;
        resources.ApplyResources(this.lName, "lName");
        this.lName.Name = "lName";
        // 
        // lProduct
        // 
        this.lProduct.AccessibleDescription = null;
        this.lProduct.AccessibleName = null;
        resources.ApplyResources(this.lProduct, "lProduct");
        this.lProduct.Name = "lProduct";
        // 
        // lCompany
        // 
        this.lCompany.AccessibleDescription = null;
        this.lCompany.AccessibleName = null;
        resources.ApplyResources(this.lCompany, "lCompany");
        this.lCompany.Name = "lCompany";
        // 
        // pictureBox1
        // 
        this.pictureBox1.AccessibleDescription = null;
        this.pictureBox1.AccessibleName = null;
        resources.ApplyResources(this.pictureBox1, "pictureBox1");
        this.pictureBox1.BackgroundImage = global::MK71.Properties.Resources.Calvotro;
        this.pictureBox1.Font = null;
        this.pictureBox1.ImageLocation = null;
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.TabStop = false;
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
        // AboutForm
        // 
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackgroundImage = null;
        this.Controls.Add(this.bOk);
        this.Controls.Add(this.aboutPanel);
        this.Font = null;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = null;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.ShowIcon = false;
        this.Activated += new System.EventHandler(this.AboutForm_Activated);
        this.aboutPanel.ResumeLayout(false);
        this.aboutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public AboutForm()
    {
        InitializeComponent();
    }

    private void bOk_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    private void AboutForm_Activated(object sender, EventArgs e)
    {
        // Version data is read from the assembly file again each time the form is activated.
        System.Diagnostics.FileVersionInfo MK71VersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(AboutForm).Assembly.Location);
        lProduct.Text = MK71VersionInfo.LegalTrademarks;
        lCompany.Text = MK71VersionInfo.CompanyName;
        lName.Text = MK71VersionInfo.FileDescription;
        lVersion.Text = "Версия " + MK71VersionInfo.FileVersion;
        lComment.Text = MK71VersionInfo.Comments;
    }
}

//Класс, пропускающий при чтении файла настроек только классы настроек программы
class SettingsFileBinder : System.Runtime.Serialization.SerializationBinder
{
    public override Type BindToType(string assemblyName, string typeName)
    {
        // Кроме классов программы, в настройках есть только строки StringBuilder
        Type type = (typeName == typeof(StringBuilder).FullName) ? typeof(StringBuilder) : typeof(MK71DataClass).Assembly.GetType(typeName);
        // The assemblyName argument is not used; apart from StringBuilder, names resolve only in
        // the assembly that holds MK71DataClass. Unknown or non-serializable types stop
        // deserialization with SerializationException.
        if (type == null || !type.IsSerializable)
            throw new System.Runtime.Serialization.SerializationException("Недопустимый тип в файле: " + typeName);
        return type;
    }
}

//Класс для вывода в текстовый файл в виде таблицы
class TxtTableWriter
{
    FileStream outFile; //поток, в котрый выводится таблица
    int firstColWidth;  
    int secondColWidth;
    int totalWidth;
    
    public TxtTableWriter(FileStream OutFile, int FirstColWidth, int SecondColWidth)
    {
        outFile = OutFile;
        firstColWidth = FirstColWidth;
        secondColWidth = SecondColWidth;
        // The 3 extra columns are the row's borders: "| " plus "|" plus " |" minus the one column
        // each cell gives up. With widths 20 and 10, rows are 33 characters.
        totalWidth = firstColWidth + secondColWidth + 3;
    }

    public void WriteCommonString(string str)
    {
        // Code page 1251 is single-byte, so str.Length equals the number of encoded bytes written.
        outFile.Write(Encoding.GetEncoding(1251).GetBytes(str), 0, str.Length);
    }
    public void WriteNextLine()
    {
        WriteString("");
    }
    public void WriteHead(string HeadStr)
    {
        // Right-aligning in totalWidth/2 + length/2 columns centres the heading: width 33 and
        // "ABCDEF" give width 19, so 13 leading spaces.
        WriteString(string.Format("{0," + ((totalWidth / 2) + (HeadStr.Length / 2)).ToString() + ":S}", HeadStr));
    }
    public void WriteSplitLine(char FillChar)
    {
        WriteString("".PadRight(totalWidth, FillChar));
    }
    public void WriteSplitLine()
    {
        WriteSplitLine('-');
    }
    public void WriteRow(string Name, string Value)
    {
        // Names longer than firstColWidth-1 are not cut, so such a row is wider than the split
        // lines.
        WriteString("| " + Name.PadRight(firstColWidth - 1) + "|" + string.Format("{0," + (secondColWidth - 1).ToString() + ":S}", Value) + " |");
    }
    public void WriteRow(string Name, int Value)
    {
        WriteRow(Name, Value.ToString());
    }
    public void WriteRow(string Name, bool Value)
    {
        WriteRow(Name, Value ? "Да" : "Нет");
    }
    public void WriteRow(string Name, decimal Value)
    {
        WriteRow(Name, Value.ToString());
    }

    void WriteString(string str)
    {
        str += "\r\n";
        // Each line ends with CRLF.
        outFile.Write(Encoding.GetEncoding(1251).GetBytes(str), 0, str.Length);
    }
}
}
