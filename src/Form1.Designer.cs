using System.Drawing;
using System.Windows.Forms;

namespace BelteTix
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.ToolStrip1 = new ToolStrip();
            this.ToolStripComboBoxPort = new ToolStripComboBox();
            this.ToolStripComboBoxAddress = new ToolStripComboBox();
            this.TabControl1 = new TabControl();
            this.TabPageCom = new TabPage();
            this.TabPageParam = new TabPage();
            this.TabPageMonitor = new TabPage();
            this.DataGridViewPort = new DataGridView();
            this.ColumnSelect = new DataGridViewCheckBoxColumn();
            this.ColumnPort = new DataGridViewComboBoxColumn();
            this.ColumnAddress = new DataGridViewComboBoxColumn();
            this.ButtonAddPort = new Button();
            this.ButtonDeletePort = new Button();
            this.TreeViewParam = new TreeView();
            this.DataGridViewParam = new DataGridView();
            this.DataGridViewParamComp = new DataGridView();
            this.CheckBoxParamALL = new CheckBox();
            this.GroupBoxParamDesc = new GroupBox();
            this.TextBoxParamHelp = new TextBox();
            this.GroupBoxFromDriver = new GroupBox();
            this.ButtonTempRAM = new Button();
            this.ButtonFromRAM = new Button();
            this.ButtonFlash = new Button();
            this.ButtonErase = new Button();
            this.GroupBoxFromFile = new GroupBox();
            this.ButtonReadParam = new Button();
            this.ButtonWriteParam = new Button();
            this.ButtonComp = new Button();
            this.LabelFileNameEdit = new Label();
            this.GroupBoxCompTarget = new GroupBox();
            this.RadioButtonDriver = new RadioButton();
            this.RadioButtonFile = new RadioButton();
            this.ButtonComp2 = new Button();
            this.ButtonReturn2 = new Button();
            this.LabelFileNameComp = new Label();
            this.TrackBarHorizontal = new TrackBar();
            this.TrackBarViewWaveA = new TrackBar();
            this.TrackBarViewWaveB = new TrackBar();
            //
            // ToolStrip1
            //
            this.ToolStrip1.Items.AddRange(new ToolStripItem[] { this.ToolStripComboBoxPort, this.ToolStripComboBoxAddress });
            this.ToolStripComboBoxPort.Name = "ToolStripComboBoxPort";
            this.ToolStripComboBoxAddress.Name = "ToolStripComboBoxAddress";
            //
            // TabControl1
            //
            this.TabControl1.Controls.Add(this.TabPageCom);
            this.TabControl1.Controls.Add(this.TabPageParam);
            this.TabControl1.Controls.Add(this.TabPageMonitor);
            this.TabControl1.Location = new Point(0, 28);
            this.TabControl1.Size = new Size(900, 540);
            this.TabPageCom.Text = "Communication";
            this.TabPageParam.Text = "Parameter";
            this.TabPageMonitor.Text = "Monitor";
            //
            // TabPageCom
            //
            this.TabPageCom.Controls.Add(this.DataGridViewPort);
            this.TabPageCom.Controls.Add(this.ButtonAddPort);
            this.TabPageCom.Controls.Add(this.ButtonDeletePort);
            this.ColumnSelect.HeaderText = "";
            this.ColumnPort.HeaderText = "Port";
            this.ColumnAddress.HeaderText = "Address";
            this.DataGridViewPort.AllowUserToAddRows = false;
            this.DataGridViewPort.Columns.Add(this.ColumnSelect);
            this.DataGridViewPort.Columns.Add("Column1", "");
            this.DataGridViewPort.Columns.Add("ColumnState", "State");
            this.DataGridViewPort.Columns.Add(this.ColumnPort);
            this.DataGridViewPort.Columns.Add(this.ColumnAddress);
            this.DataGridViewPort.Columns.Add("ColumnDriverType", "Driver");
            this.DataGridViewPort.Columns.Add("ColumnDriverVersion", "Version");
            this.DataGridViewPort.Columns.Add("ColumnDriverSerial", "Driver serial");
            this.DataGridViewPort.Columns.Add("ColumnMotorType", "Motor");
            this.DataGridViewPort.Columns.Add("ColumnMotorSerial", "Motor serial");
            this.DataGridViewPort.Columns.Add("ColumnEncoderType", "Encoder");
            this.DataGridViewPort.Columns.Add("ColumnEncoderSerial", "Encoder serial");
            this.DataGridViewPort.Columns.Add("ColumnVersionExtra", "Extra");
            this.DataGridViewPort.Columns.Add("ColumnBuiltDate", "Built");
            this.DataGridViewPort.Columns.Add("Column14", "");
            this.DataGridViewPort.Columns.Add("ColumnNVProtection", "NV code");
            this.DataGridViewPort.Location = new Point(8, 8);
            this.DataGridViewPort.Size = new Size(876, 460);
            this.ButtonAddPort.Location = new Point(8, 476);
            this.ButtonAddPort.Size = new Size(90, 26);
            this.ButtonAddPort.Text = "Add";
            this.ButtonAddPort.Click += new System.EventHandler(this.ButtonAddPort_Click);
            this.ButtonDeletePort.Location = new Point(106, 476);
            this.ButtonDeletePort.Size = new Size(90, 26);
            this.ButtonDeletePort.Text = "Delete";
            this.ButtonDeletePort.Click += new System.EventHandler(this.ButtonDeletePort_Click);
            //
            // TabPageParam
            //
            this.TabPageParam.Controls.AddRange(new Control[] { this.TreeViewParam, this.DataGridViewParam, this.DataGridViewParamComp, this.CheckBoxParamALL, this.GroupBoxParamDesc, this.GroupBoxFromDriver, this.GroupBoxFromFile, this.ButtonComp, this.LabelFileNameEdit, this.GroupBoxCompTarget, this.ButtonComp2, this.ButtonReturn2, this.LabelFileNameComp });
            this.TreeViewParam.Location = new Point(8, 8);
            this.TreeViewParam.Size = new Size(200, 494);
            this.DataGridViewParam.AllowUserToAddRows = false;
            this.DataGridViewParam.Columns.Add("ColumnParamNo", "No.");
            this.DataGridViewParam.Columns.Add("ColumnParamName", "Name");
            this.DataGridViewParam.Columns.Add("ColumnParamValue", "Value");
            this.DataGridViewParam.Columns.Add("ColumnParamUnit", "Unit");
            this.DataGridViewParam.Location = new Point(216, 8);
            this.DataGridViewParam.Size = new Size(460, 370);
            this.DataGridViewParamComp.AllowUserToAddRows = false;
            this.DataGridViewParamComp.Location = new Point(216, 8);
            this.DataGridViewParamComp.Size = new Size(460, 494);
            this.CheckBoxParamALL.Location = new Point(216, 382);
            this.CheckBoxParamALL.Text = "All";
            this.GroupBoxParamDesc.Controls.Add(this.TextBoxParamHelp);
            this.GroupBoxParamDesc.Location = new Point(216, 404);
            this.GroupBoxParamDesc.Size = new Size(460, 98);
            this.GroupBoxParamDesc.Text = "Description";
            this.TextBoxParamHelp.Multiline = true;
            this.TextBoxParamHelp.Location = new Point(8, 20);
            this.TextBoxParamHelp.Size = new Size(444, 70);
            this.GroupBoxFromDriver.Controls.AddRange(new Control[] { this.ButtonTempRAM, this.ButtonFromRAM, this.ButtonFlash, this.ButtonErase });
            this.GroupBoxFromDriver.Location = new Point(684, 8);
            this.GroupBoxFromDriver.Size = new Size(200, 150);
            this.GroupBoxFromDriver.Text = "Driver";
            this.ButtonTempRAM.Location = new Point(10, 20);
            this.ButtonTempRAM.Size = new Size(180, 26);
            this.ButtonTempRAM.Text = "Write to RAM";
            this.ButtonFromRAM.Location = new Point(10, 50);
            this.ButtonFromRAM.Size = new Size(180, 26);
            this.ButtonFromRAM.Text = "Read from RAM";
            this.ButtonFlash.Location = new Point(10, 80);
            this.ButtonFlash.Size = new Size(180, 26);
            this.ButtonFlash.Text = "Write to flash";
            this.ButtonErase.Location = new Point(10, 110);
            this.ButtonErase.Size = new Size(180, 26);
            this.ButtonErase.Text = "Erase";
            this.GroupBoxFromFile.Controls.AddRange(new Control[] { this.ButtonReadParam, this.ButtonWriteParam });
            this.GroupBoxFromFile.Location = new Point(684, 166);
            this.GroupBoxFromFile.Size = new Size(200, 90);
            this.GroupBoxFromFile.Text = "File";
            this.ButtonReadParam.Location = new Point(10, 20);
            this.ButtonReadParam.Size = new Size(180, 26);
            this.ButtonReadParam.Text = "Read file";
            this.ButtonWriteParam.Location = new Point(10, 50);
            this.ButtonWriteParam.Size = new Size(180, 26);
            this.ButtonWriteParam.Text = "Write file";
            this.ButtonComp.Location = new Point(694, 264);
            this.ButtonComp.Size = new Size(180, 26);
            this.ButtonComp.Text = "Compare";
            this.ButtonComp.Click += new System.EventHandler(this.ButtonComp_Click);
            this.LabelFileNameEdit.Location = new Point(684, 298);
            this.LabelFileNameEdit.Size = new Size(200, 20);
            this.GroupBoxCompTarget.Controls.AddRange(new Control[] { this.RadioButtonDriver, this.RadioButtonFile });
            this.GroupBoxCompTarget.Location = new Point(684, 8);
            this.GroupBoxCompTarget.Size = new Size(200, 80);
            this.GroupBoxCompTarget.Text = "Compare with";
            this.RadioButtonDriver.Location = new Point(10, 20);
            this.RadioButtonDriver.Text = "Driver";
            this.RadioButtonFile.Location = new Point(10, 48);
            this.RadioButtonFile.Text = "File";
            this.ButtonComp2.Location = new Point(694, 96);
            this.ButtonComp2.Size = new Size(180, 26);
            this.ButtonComp2.Text = "Compare";
            this.ButtonReturn2.Location = new Point(694, 130);
            this.ButtonReturn2.Size = new Size(180, 26);
            this.ButtonReturn2.Text = "Return";
            this.ButtonReturn2.Click += new System.EventHandler(this.ButtonReturn2_Click);
            this.LabelFileNameComp.Location = new Point(684, 164);
            this.LabelFileNameComp.Size = new Size(200, 20);
            //
            // TabPageMonitor
            //
            this.TabPageMonitor.Controls.AddRange(new Control[] { this.TrackBarHorizontal, this.TrackBarViewWaveA, this.TrackBarViewWaveB });
            this.TrackBarHorizontal.Location = new Point(8, 8);
            this.TrackBarHorizontal.Size = new Size(876, 45);
            this.TrackBarViewWaveA.Location = new Point(8, 60);
            this.TrackBarViewWaveA.Size = new Size(876, 45);
            this.TrackBarViewWaveB.Location = new Point(8, 112);
            this.TrackBarViewWaveB.Size = new Size(876, 45);
            //
            // Form1
            //
            this.ClientSize = new Size(900, 570);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.ToolStrip1);
            this.Text = "Servo driver tool";
            this.Load += new System.EventHandler(this.Form1_Load);
        }

        internal ToolStrip ToolStrip1;
        internal ToolStripComboBox ToolStripComboBoxPort;
        internal ToolStripComboBox ToolStripComboBoxAddress;
        internal TabControl TabControl1;
        internal TabPage TabPageCom;
        internal TabPage TabPageParam;
        internal TabPage TabPageMonitor;
        internal DataGridViewCheckBoxColumn ColumnSelect;
        internal DataGridViewComboBoxColumn ColumnPort;
        internal DataGridViewComboBoxColumn ColumnAddress;
        internal Button ButtonAddPort;
        internal Button ButtonDeletePort;
        internal TreeView TreeViewParam;
        internal DataGridView DataGridViewParam;
        internal DataGridView DataGridViewParamComp;
        internal CheckBox CheckBoxParamALL;
        internal GroupBox GroupBoxParamDesc;
        internal TextBox TextBoxParamHelp;
        internal GroupBox GroupBoxFromDriver;
        internal Button ButtonTempRAM;
        internal Button ButtonFromRAM;
        internal Button ButtonFlash;
        internal Button ButtonErase;
        internal GroupBox GroupBoxFromFile;
        internal Button ButtonReadParam;
        internal Button ButtonWriteParam;
        internal Button ButtonComp;
        internal Label LabelFileNameEdit;
        internal GroupBox GroupBoxCompTarget;
        internal RadioButton RadioButtonDriver;
        internal RadioButton RadioButtonFile;
        internal Button ButtonComp2;
        internal Button ButtonReturn2;
        internal Label LabelFileNameComp;
        internal TrackBar TrackBarHorizontal;
        internal TrackBar TrackBarViewWaveA;
        internal TrackBar TrackBarViewWaveB;
    }
}
