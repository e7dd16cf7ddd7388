using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using BelteTix.findpath;
using BelteTix.form1action;
using BelteTix.ParamAction;
using libhpsmtcomm1.ifd;

namespace BelteTix
{
    public partial class Form1
    {
        #region "定数と変数"
        private const int SLABEADDR_MAX = 30;
        // このバージョンから新しいコマンドが使える
        private const string NEWCOMMAND_DRIVER_VERSION = "2.3";
        /// <summary>
        /// These values index ControlModeNames and m_TuningModeParamList, so they must follow that
        /// array's order.
        /// </summary>
        private const int CONTROLMODE_PARAM_POSITION = 1;
        private const int CONTROLMODE_PARAM_SPEED = 2;
        // パラメータファイルの制御モード列の名前、CONTROLMODE_PARAM_ の値で引く
        private static readonly string[] ControlModeNames = { "none", "position", "speed" };
        // コマンドの間隔 (ms)
        private readonly int ComInterval = 50;
        private string[] m_StartUpPortsList;
        /// <summary>
        /// Rows are (Display string, Value int), as NewListTable builds them.
        /// </summary>
        internal readonly DataTable PortsListBindingSource = NewListTable();
        internal readonly DataTable PortsAddrListBindingSource = NewListTable();
        internal WaitingWindow m_WaitingWindow;
        private Color m_ClosedColor;
        private SerialIFD[] m_ifd;
        internal Parameters[] m_EditParameters;
        private RecordingData[] m_RecordingData_Driver;
        // アタッチ中のドライバの行、なければ -1
        private int m_attachedIndex = -1;
        private readonly string ParamContFileName = FindPath.GetDataFilePath("ParamCont.csv");
        private readonly MotorType m_MotorType = new MotorType();
        private readonly StateValue m_StateValue = new StateValue();
        private readonly MonitorGraph m_MonitorGraph = new MonitorGraph(2);
        private Parameters m_ParamList;
        /// <summary>
        /// Entries stay null until initializeTuningModeParamList runs for that mode; viewParamTree
        /// reads modes 1 and 2.
        /// </summary>
        private readonly List<Parameters.ParamInfo>[] m_TuningModeParamList = new List<Parameters.ParamInfo>[ControlModeNames.Length];
        #endregion

        public Form1()
        {
            InitializeComponent();
            // A blank first entry with value 0; addresses found later come after it.
            PortsAddrListBindingSource.Rows.Add("", 0);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            m_WaitingWindow = new WaitingWindow();
            // The window exists only while InitializeComSetting runs; the field is null again
            // afterwards.
            m_WaitingWindow.Show();
            InitializeComSetting();
            m_WaitingWindow.Close();
            m_WaitingWindow = null;
            InitializeParameterEdit();
        }

        #region "ポートとアドレスの一覧"
        private static DataTable NewListTable()
        {
            var table = new DataTable();
            table.Columns.Add("Display", typeof(string));
            table.Columns.Add("Value", typeof(int));
            return table;
        }

        private void SearchPort()
        {
            m_StartUpPortsList = SerialIFD.GetPortNames();
            PortsListBindingSource.Rows.Clear();
            // "-" takes value 0, so a port name that is not "COM" plus digits also gets 0 when
            // TryParse fails, e.g. "COM7" gives 7.
            PortsListBindingSource.Rows.Add("-", 0);
            foreach (string port in m_StartUpPortsList)
            {
                int value;
                int.TryParse(port.Replace("COM", ""), out value);
                PortsListBindingSource.Rows.Add(port, value);
            }
        }

        private void SelectToolStripComboBoxPort(int port)
        {
            SelectComboItem(ToolStripComboBoxPort, port);
        }

        private void SelectToolStripComboBoxAddress(int address)
        {
            SelectComboItem(ToolStripComboBoxAddress, address);
        }

        private static void SelectComboItem(ToolStripComboBox combo, int value)
        {
            // Every item must be a MyComboItem with a numeric Value; the first match wins, and no
            // match keeps the current selection.
            foreach (MyComboItem item in combo.Items)
            {
                if (Conversions.ToInteger(item.Value) == value)
                {
                    combo.SelectedItem = item;
                    return;
                }
            }
        }

        // 待つ間も検索中のウィンドウを描く
        private void SleepSecond(int ms)
        {
            // Pending paint messages run before the sleep; the UI is frozen during the sleep
            // itself.
            Application.DoEvents();
            Thread.Sleep(ms);
        }

        private void InvalidateSelectionAndClosePortController(int row)
        {
            // Cell 0 is the ColumnSelect check box. m_ifd must be set; rows past its end are only
            // unchecked.
            DataGridViewPort.Rows[row].Cells[0].Value = false;
            if (row < m_ifd.Length && m_ifd[row] != null && m_ifd[row].IsOpen())
            {
                m_ifd[row].close(true);
            }
        }
        #endregion

        #region "パラメータ編集"
        private void loadingParamList()
        {
            m_ParamList = new Parameters(ParamContFileName, false, false);
        }

        private void initializeParamList()
        {
            // Cleared first so repeated calls do not duplicate rows.
            DataGridViewParam.Rows.Clear();
            foreach (Parameters.ParamInfo p in m_ParamList.ParamList)
            {
                DataGridViewParam.Rows.Add(p.no, p.name, p.value, p.unit);
            }
        }

        private void initializeTuningModeParamList(int mode)
        {
            // mode must be 0 to 2; the mode column must equal the name exactly.
            m_TuningModeParamList[mode] = m_ParamList.ParamList.Where(p => p.mode == ControlModeNames[mode]).ToList();
        }

        private void viewParamTree()
        {
            TreeViewParam.Nodes.Clear();
            foreach (Parameters.ParamInfo p in m_ParamList.ParamList)
            {
                // Nodes[key] is null for a new group, so groups appear in order of their first
                // parameter.
                TreeNode group = TreeViewParam.Nodes[p.group] ?? TreeViewParam.Nodes.Add(p.group, p.group);
                group.Nodes.Add(p.no + " " + p.name);
            }
            // Tuning nodes follow the groups; both tuning lists must already be built.
            foreach (int mode in new[] { CONTROLMODE_PARAM_POSITION, CONTROLMODE_PARAM_SPEED })
            {
                TreeNode node = TreeViewParam.Nodes.Add("Tuning: " + ControlModeNames[mode]);
                foreach (Parameters.ParamInfo p in m_TuningModeParamList[mode])
                {
                    node.Nodes.Add(p.no + " " + p.name);
                }
            }
        }

        private void FinishCommunicateParameter()
        {
            // Re-enables every transfer button after a driver or file operation; Erase is set
            // separately.
            ButtonTempRAM.Enabled = true;
            ButtonFromRAM.Enabled = true;
            ButtonFlash.Enabled = true;
            ButtonComp.Enabled = true;
            ButtonReadParam.Enabled = true;
            ButtonWriteParam.Enabled = true;
            ChengeButtonEraseView(false);
        }

        private void ButtonComp_Click(object sender, EventArgs e)
        {
            // ParameterEditMode takes the flag by ref, so a variable is needed; true shows the
            // compare view.
            bool compareMode = true;
            ParameterEditMode(ref compareMode);
        }

        private void ButtonReturn2_Click(object sender, EventArgs e)
        {
            bool compareMode = false;
            ParameterEditMode(ref compareMode);
        }
        #endregion
    }
}
