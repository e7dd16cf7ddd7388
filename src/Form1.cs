/*
 * Discovers motor drivers on serial ports and manages the grid that lists them. SearchingDriver
 * opens each startup port whose name contains "COM" and tries slave addresses until one answers
 * the version, type, serial and memory-read commands, then writes that driver's details into a
 * DataGridViewPort row. It also prunes the port list and rebuilds the address list that the grid's
 * combo columns and the tool strip combo boxes use. InitializeComSetting runs the search and sizes
 * the per-driver SerialIFD, Parameters and RecordingData arrays from the returned row count. The
 * remaining methods add or delete grid rows, switch the parameter view between edit and compare,
 * check driver version strings, and step track bars within their range.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BelteTix.driverversion;
using BelteTix.findpath;
using BelteTix.form1action;
using BelteTix.My;
using BelteTix.My.Resources;
using BelteTix.ParamAction;
using libhpsmtcomm1.command;
using libhpsmtcomm1.ifd;
using libhpsmtcomm1.util;

namespace BelteTix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Grid with one row per found driver; column 3 holds the port number, column 4 the slave
        /// address, and columns 5 to 15 the driver details written during the search.
        /// </summary>
        internal virtual DataGridView DataGridViewPort { get; set; }

        #region "ドライバとCOMポートを検索する"
        /// <summary>
        /// ドライバとCOMポートを検索する
        /// </summary>
        /// <returns></returns>
        private int SearchingDriver()
        {
            // Old rows are cleared and SearchPort is called before the two combo columns are bound
            // to PortsListBindingSource and PortsAddrListBindingSource.
            DataGridViewPort.Rows.Clear();
            SearchPort();

            {
                // Column 3 stores a port's "Value" and shows its "Display" text, so a cell value
                // must match a Value in PortsListBindingSource; the search writes the number
                // parsed from the port name.
                var withBlock = (DataGridViewComboBoxColumn)DataGridViewPort.Columns[3];
                withBlock.DataSource = PortsListBindingSource;
                withBlock.ValueMember = "Value";
                withBlock.DisplayMember = "Display";
            }
            {
                // Column 4 works the same way against PortsAddrListBindingSource, which is rebuilt
                // near the end of the search.
                var withBlock = (DataGridViewComboBoxColumn)DataGridViewPort.Columns[4];
                withBlock.DataSource = PortsAddrListBindingSource;
                withBlock.ValueMember = "Value";
                withBlock.DisplayMember = "Display";
            }

            // リストに何かないとコンボボックスで例外が発生する。
            DataGridViewPort.Rows.Add(1);
            // The placeholder row gets port 0 and address 0. The first driver found overwrites it,
            // and if none is found it stays, so the method still returns at least 1.
            DataGridViewPort.Rows[0].Cells[3].Value = 0;
            DataGridViewPort.Rows[0].Cells[4].Value = 0;
            #region 変数の初期化
            // These structures are filled by reference through the cmd_GET_* calls and reused for
            // every address tried, so each successful probe overwrites the values from the one
            // before.
            version_info_t dver = default(version_info_t);
            serial_info_t dser = default(serial_info_t);
            type_info_t DeviceType = default(type_info_t);
            SerialIFD sio = new SerialIFD();
            DriverVerision driverversion = new DriverVerision();
            // regAdrCode is the second argument of both non-volatile memory reads; dataCODE and
            // regAdrAmp are the third argument of the first and second read.
            UInt16 regAdrCode = 0xFF;
            UInt16 dataCODE = 0x00;
            UInt16 regAdrAmp = 0x02;
            UInt32 driverTypeCode;
            UInt32 driverTypeAmp;
            CommandStub cmd = new CommandStub();
            ArrayList arrAddr = new ArrayList();
            ArrayList arrPort = new ArrayList();
            // The "-" entry is seeded here so that a "-" row in the port list always counts as
            // used and is never removed during pruning.
            arrPort.Add("-");
            bool first = true;
            string portName;
            dynamic Port;
            int Pos;
            string portNumberText;
            int portNumber;
            string drvVerStr;
            #endregion
            #region "全ポート対象に検索する"
            // Each startup entry is used as a dynamic value, so IndexOf and Substring resolve at
            // run time and need the entry to be a string.
            foreach (dynamic Port_loopVariable in m_StartUpPortsList)
            {
                Port = Port_loopVariable;
                SleepSecond(this.ComInterval);
                // 追加機能　COMポートだけに絞り込み。
                Pos = Port.IndexOf("COM");
                // Entries whose name does not contain "COM" are not opened or probed at all.
                if (Pos != -1)
                {
                    portNumberText = Port.Substring(Pos + 3);
                    // The number after "COM" becomes the port value stored in column 3, e.g.
                    // "COM12" gives 12. If it does not parse, TryParse leaves portNumber at 0,
                    // and that 0 is stored instead.
                    int.TryParse(portNumberText, out portNumber);
                    portName = Port;
                    // The waiting window is optional; when present it shows which port, and later
                    // which port and address, is being checked.
                    if (m_WaitingWindow != null)
                    {
                        m_WaitingWindow.CheckPort(portName);
                        m_WaitingWindow.Refresh();
                    }
                    SleepSecond(this.ComInterval);
                    try
                    {
                        // open takes the name by reference and may rewrite it, so Port is updated.
                        // Any open failure is caught, and sio.IsOpen alone decides whether the
                        // port is probed.
                        string openPort = Port;
                        sio.open(ref openPort);
                        Port = openPort;
                    }
                    catch (Exception ex)
                    {
                    }
                    if (sio.IsOpen())
                    {
                        // A short receive timeout keeps each unanswered address from stalling the
                        // scan for long.
                        sio.SetRecvTimeout(100);
                        cmd.attachIFD(sio);
                        SleepSecond(this.ComInterval);

                        #region "未定義アドレスはNAKなのでコマンドで例外がくる"
                        // Addresses are tried from 1 up to SLABEADDR_MAX. A command that throws
                        // leaves the rest of the try block unrun and moves on to the next address.
                        // The first address that answers every command ends the loop with break,
                        // so each port yields at most one grid row.
                        int SlabeAddr = 1;
                        do
                        {
                            portName = Port + " : " + SlabeAddr.ToString();
                            if (m_WaitingWindow != null)
                            {
                                m_WaitingWindow.CheckPort(portName);
                                m_WaitingWindow.Refresh();
                            }
                            try
                            {
                                cmd.cmd_GET_VERSION(SlabeAddr, ref dver);
                                SleepSecond(10);
                                cmd.cmd_GET_TYPE(SlabeAddr, ref DeviceType);
                                SleepSecond(10);
                                cmd.cmd_GET_SERIAL(SlabeAddr, ref dser);
                                SleepSecond(10);
                                // DRIVER INFO
                                driverTypeCode = cmd.cmd_READ_DATA_NVMEMORY_4(SlabeAddr, regAdrCode, dataCODE);
                                SleepSecond(10);
                                driverTypeAmp = cmd.cmd_READ_DATA_NVMEMORY_4(SlabeAddr, regAdrCode, regAdrAmp);
                                SleepSecond(10);
                                driverversion.major = dver.m_major;
                                driverversion.minor = dver.m_minor;
                                driverversion.revision = dver.m_revision;
                                driverversion.build = dver.m_build;
                                // The four version fields are copied into DriverVerision so that
                                // it can format them as one string for column 6.
                                drvVerStr = driverversion.convert_to_string();
                                string dver_extra = NumericalData.toHexString((UInt32)dver.m_extra, 4);
                                string dver_date = NumericalData.toHexString(dver.m_built_date, 8);
                                // The hex strings are padded to 8 digits, or 4 for the extra
                                // field, before they are passed to the name lookups or stored in
                                // the grid.
                                string driver_type = m_MotorType.GetDriverName(NumericalData.toHexString(driverTypeCode, 8), NumericalData.toHexString(driverTypeAmp, 8));
                                string motor_type = m_MotorType.GetMotorName(NumericalData.toHexString(DeviceType.m_motor, 8));
                                string sensor_type_encorder = NumericalData.toHexString(DeviceType.m_encoder, 8);
                                string serial_drive = NumericalData.toHexString(dser.m_driver, 8);
                                string serial_motor = NumericalData.toHexString(dser.m_motor, 8);
                                string serial_sensor_encorder = NumericalData.toHexString(dser.m_encoder, 8);
                                string nvProtectionCode = NumericalData.toHexString(driverTypeAmp, 8);

                                // SHARE TIMEインターバル タイムアウト対策

                                SleepSecond(this.ComInterval);
                                int row;
                                // The first driver reuses placeholder row 0. Each later one
                                // appends a row by copying the last row after itself: with 2 rows,
                                // row is 1, InsertCopy(1, 2) adds index 2, and row is then
                                // recalculated as 2.
                                if (first)
                                {
                                    row = 0;
                                }
                                else
                                {
                                    row = DataGridViewPort.Rows.Count - 1;
                                    DataGridViewPort.Rows.InsertCopy(row, row + 1);
                                }

                                row = DataGridViewPort.Rows.Count - 1;
                                DataGridViewPort.Rows[row].Cells[0].Value = false;
                                // Port number and slave address go into the combo columns. Each
                                // value must be present in its bound list, which is why the
                                // address list is rebuilt below from the same addresses.
                                DataGridViewPort.Rows[row].Cells[3].Value = portNumber;
                                DataGridViewPort.Rows[row].Cells[4].Value = SlabeAddr;
                                DataGridViewPort.Rows[row].Cells[5].Value = driver_type;
                                DataGridViewPort.Rows[row].Cells[8].Value = motor_type;
                                DataGridViewPort.Rows[row].Cells[10].Value = sensor_type_encorder;
                                DataGridViewPort.Rows[row].Cells[7].Value = serial_drive;
                                DataGridViewPort.Rows[row].Cells[9].Value = serial_motor;
                                DataGridViewPort.Rows[row].Cells[11].Value = serial_sensor_encorder;
                                DataGridViewPort.Rows[row].Cells[6].Value = drvVerStr;
                                DataGridViewPort.Rows[row].Cells[12].Value = dver_extra;
                                DataGridViewPort.Rows[row].Cells[13].Value = dver_date;
                                DataGridViewPort.Rows[row].Cells[15].Value = nvProtectionCode;
                                SleepSecond(this.ComInterval);
                                first = false;

                                // arrPort and arrAddr keep one entry per responding port and per
                                // responding address; they drive the port pruning and the address
                                // list below.
                                if (!arrPort.Contains(Port))
                                {
                                    arrPort.Add(Port);
                                }

                                if (!arrAddr.Contains(SlabeAddr))
                                {
                                    arrAddr.Add(SlabeAddr);
                                }

                                break;
                                // ドライバが検出できなかったら次のアドレスへ。
                            }
                            catch (Exception ex)
                            {
                            }

                            SlabeAddr = SlabeAddr + 1;
                        }
                        while (SlabeAddr <= SLABEADDR_MAX);

                        // ポートを開いたら、必ず閉じる
                        sio.close(true);
                        cmd.detachIFD();
                        SleepSecond(this.ComInterval);
                        #endregion
                    }
                }
            }
            #endregion
            // The stub is detached once more after the loop; the call is made even when no port
            // was opened.
            cmd.detachIFD();
            if (m_WaitingWindow != null)
            {
                // An empty name clears the waiting window's port display.
                m_WaitingWindow.CheckPort("");
                m_WaitingWindow.Refresh();
            }
            #region 不要なポート番号を消す
            // ポートの一覧を作る
            var removeList = new ArrayList();
            int i;
            var loopTo = (PortsListBindingSource.Rows.Count - 1);
            // A port-list entry is kept only if its Display text equals an entry of arrPort; the
            // "-" branch and the else branch reach the same result. Example: with arrPort holding
            // "-" and "COM3", an entry "COM5" is marked for removal.
            for (i = 0; i <= loopTo; i++)
            {
                bool isUnused = true;
                string dispstr = PortsListBindingSource.Rows[i]["Display"].ToString();
                // スタートアップの一覧にあるか、もう削除対象の一覧にあったら処理しません。
                foreach (dynamic Port_loopVariable in arrPort)
                {
                    Port = Conversions.ToString(Port_loopVariable);
                    if (Operators.CompareString(Port, "-", false) == 0)
                    {
                        if (Operators.CompareString(dispstr, Port, false) != 0)
                        {
                            continue;
                        }

                        isUnused = false;
                        break;
                    }
                    else if (Operators.CompareString(dispstr, Port, false) == 0)
                    {
                        isUnused = false;
                        break;
                    }
                }

                if (isUnused)
                {
                    removeList.Add(dispstr);
                }
            }
            // Removal happens in a second pass, so no row is deleted while the index loop above is
            // still reading the list.
            foreach (dynamic Port_loopVariable in removeList)
            {
                Port = Port_loopVariable;
                RemovePortsList(Port.ToString());
            }
            #endregion
            #region "アドレスのリストを作る"
            // The address list is replaced only when at least one driver answered; if none did,
            // the existing list is left unchanged.
            if (arrAddr.Count > 0)
            {
                PortsAddrListBindingSource.Rows.Clear();
                // A blank entry with value 0 comes first so that the placeholder row's address 0
                // still has a matching item.
                PortsAddrListBindingSource.Rows.Add("", 0);
                ToolStripComboBoxAddress.Items.Clear();
                ToolStripComboBoxAddress.Items.Add(new MyComboItem("0", ""));
                foreach (object Address_loopVariable in arrAddr)
                {
                    int slaveAddress = Conversions.ToInteger(Address_loopVariable);
                    // Each address uses the same number as both display text and value, for
                    // example 3 and 3.
                    PortsAddrListBindingSource.Rows.Add(slaveAddress, slaveAddress);
                    ToolStripComboBoxAddress.Items.Add(new MyComboItem(slaveAddress.ToString(), slaveAddress.ToString()));
                }
            }
            #endregion
            #region "すべてのポートとアドレスをToolStripMenuITemに登録する"
            // The port tool strip combo is rebuilt from the pruned list, with each item built from
            // the list's Value and Display.
            ToolStripComboBoxPort.Items.Clear();
            var loopTo1 = (PortsListBindingSource.Rows.Count - 1);
            for (i = 0; i <= loopTo1; i++)
            {
                string key = PortsListBindingSource.Rows[i]["Display"].ToString();
                string value = PortsListBindingSource.Rows[i]["Value"].ToString();
                ToolStripComboBoxPort.Items.Add(new MyComboItem(value, key));
            }
            #endregion

            // The tool strip selections follow row 0, which is the first driver found or the 0/0
            // placeholder.
            SelectToolStripComboBoxPort(Conversions.ToInteger(DataGridViewPort.Rows[0].Cells[3].Value));
            SelectToolStripComboBoxAddress(Conversions.ToInteger(DataGridViewPort.Rows[0].Cells[4].Value));

            // Row 0's column 2 back color is kept as the "closed" color that ButtonAddPort_Click
            // gives to rows it adds.
            m_ClosedColor = DataGridViewPort.Rows[0].Cells[2].Style.BackColor;
            // The row count sizes the per-driver arrays in InitializeComSetting.
            return DataGridViewPort.Rows.Count;
        }

        private void RemovePortsList(string port)
        {
            // Only the first row whose Display text matches is deleted. The break stops the loop
            // right after the delete, so later indexes are never read after that row is gone. If
            // nothing matches, nothing happens.
            var loopTo = (PortsListBindingSource.Rows.Count - 1);
            int i;
            for (i = 0; i <= loopTo; i++)
            {
                if (Operators.CompareString(PortsListBindingSource.Rows[i]["Display"].ToString(), port, false) == 0)
                {
                    PortsListBindingSource.Rows[i].Delete();
                    break;
                }
            }
        }

        private string GetSamplingPeriodEx(CommandStub stub, int slabeAddr)
        {
            // If the command throws, the error is swallowed and cond keeps its default value, so
            // the returned string is the default sampling period instead of a driver reading.
            buffer_cond_ex_t cond = default(buffer_cond_ex_t);
            try
            {
                stub.cmd_GET_BUFFER_COND_EX(slabeAddr, ref cond);
                SleepSecond(10);
            }
            catch (Exception ex)
            {
            }

            return cond.m_sampling_period0.ToString();
        }

        #endregion
        #region "通信用の　SerialIFDを配列にして複数のドライバを同時に扱えるようにする"
        /// <summary>
        /// 通信用の
        /// SerialIFDを配列にして複数のドライバを同時に扱えるようにする
        /// </summary>
        private void InitializeComSetting()
        {
            // Full-row, single-row selection means SelectedRows holds at most one row for the add
            // and delete handlers.
            DataGridViewPort.RowHeadersVisible = false;
            DataGridViewPort.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridViewPort.MultiSelect = false;
            DataGridViewPort.AllowUserToResizeRows = false;

            // The add and delete buttons are disabled and hidden here, so their click handlers can
            // only run if other code shows them again.
            ButtonAddPort.Enabled = false;
            ButtonDeletePort.Enabled = false;

            ButtonAddPort.Visible = false;
            ButtonDeletePort.Visible = false;

            // A failed search shows the exception message and ends the application through
            // ProjectData.EndApp.
            int myCounter = 1;
            try
            {
                myCounter = SearchingDriver();
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, "TALRETEC");
                ProjectData.EndApp();
            }
            // The per-driver arrays get one slot more than there are grid rows. Example: 3 rows
            // give m_ifd length 4 with all 4 slots filled, while Parameters and RecordingData fill
            // indexes 0 to 2 and leave index 3 null.
            if (myCounter > 0)
            {
                #region "SerialIFDを配列で管理する"
                m_ifd = new SerialIFD[myCounter + 1];
                int i;
                var loopTo = m_ifd.Length - 1;
                for (i = 0; i <= loopTo; i++)
                    m_ifd[i] = new SerialIFD();
                #endregion

                #region "パラメータ管理クラスを配列で管理する"
                // 配列を作る
                m_EditParameters = new Parameters[myCounter + 1];

                int J = 0;
                var loopTo1 = myCounter - 1;
                for (J = 0; J <= loopTo1; J++)
                {
                    try
                    {
                        // Every Parameters object is built from the same ParamContFileName; a
                        // failure shows the message and ends the application.
                        m_EditParameters[J] = new Parameters(ParamContFileName, false, false);
                    }
                    catch (Exception ex)
                    {
                        Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, "TALRETEC");
                        ProjectData.EndApp();
                    }
                }

                // 波形データ記録用のクラスを配列で管理する
                m_RecordingData_Driver = new RecordingData[myCounter + 1];
                int j = 0;
                var loopTo2 = myCounter - 1;
                for (j = 0; j <= loopTo2; j++)
                {
                    if (m_RecordingData_Driver[j] == null)
                    {
                        try
                        {
                            // A RecordingData construction failure ends the application without a
                            // message.
                            m_RecordingData_Driver[j] = new RecordingData(ParamContFileName);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.EndApp();
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
        #region "ドライバ追加ボタン"
        /// <summary>
        /// ドライバ追加ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAddPort_Click(object sender, EventArgs e)
        {
            int row;
            int port;
            int address;
            // Only the first selected row is handled, because of the break below.
            foreach (DataGridViewRow drow in DataGridViewPort.SelectedRows)
            {
                row = drow.Index;
                // The copy is inserted directly after the selected row. Its port, address, check
                // cell and column 2 colors are then set, so the new row shows as closed.
                DataGridViewPort.Rows.InsertCopy(row, row + 1);
                port = Conversions.ToInteger(DataGridViewPort.Rows[row].Cells[3].Value);
                address = Conversions.ToInteger(DataGridViewPort.Rows[row].Cells[4].Value);
                // The address is raised by one only for 1 to 29, so 5 becomes 6, while 0 or 30 and
                // above are copied unchanged.
                if (address >= 1 && address <= 29)
                {
                    address = address + 1;
                }

                DataGridViewPort.Rows[row + 1].Cells[0].Value = false;
                DataGridViewPort.Rows[row + 1].Cells[2].Style.BackColor = this.m_ClosedColor;
                DataGridViewPort.Rows[row + 1].Cells[2].Style.SelectionBackColor = this.m_ClosedColor;
                DataGridViewPort.Rows[row + 1].Cells[3].Value = port;
                DataGridViewPort.Rows[row + 1].Cells[4].Value = address;

                break;
            }

            // Adding stops once the grid holds SLABEADDR_MAX rows. Deleting is always allowed
            // after an add.
            if (DataGridViewPort.Rows.Count >= SLABEADDR_MAX)
            {
                ButtonAddPort.Enabled = false;
            }
            ButtonDeletePort.Enabled = true;
        }
        #endregion
        #region "ドライバ削除"
        /// <summary>
        /// ドライバ削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDeletePort_Click(object sender, EventArgs e)
        {
            int row;
            int cnt;
            foreach (DataGridViewRow drow in DataGridViewPort.SelectedRows)
            {
                // A row attached as m_attachedIndex cannot be deleted; the user is told, and the
                // grid is left unchanged.
                row = drow.Index;
                if (row == -1)
                {
                    return;
                }
                else if (row == this.m_attachedIndex)     // 選択したドライバのアタッチ中は削除できない
                {
                    Interaction.MsgBox(Resources.MSG_CanNot_DeleteList, MsgBoxStyle.Critical, Resources.WORD_Error);
                    return;
                }

                // The selection is cleared and the port controller closed using the index while
                // that row still exists, before RemoveAt shifts the rows after it.
                InvalidateSelectionAndClosePortController(row);
                DataGridViewPort.Rows.RemoveAt(row);

                break;
            }

            // The lower limit is one less than the port-list size, but never below 1. Example: 4
            // port entries give a limit of 3, so a grid of 3 rows disables delete.
            cnt = PortsListBindingSource.Rows.Count - 1;
            if (cnt < 1)
            {
                cnt = 1;
            }
            if (DataGridViewPort.Rows.Count <= cnt)
            {
                ButtonDeletePort.Enabled = false;
            }
            if (DataGridViewPort.Rows.Count < SLABEADDR_MAX)
            {
                ButtonAddPort.Enabled = true;
            }
        }
        #endregion

        private string TrimMejorVersion(object version_str)
        {
            // Empty input is returned as it is. Other values go through late-bound IndexOf and
            // Substring calls, so they must be strings.
            if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(version_str, "", false))))
            {
                int minorpos;
                minorpos = Conversions.ToInteger(NewLateBinding.LateGet(version_str, null, "IndexOf", new object[] { "." }, null, null, null));
                // From the first "." the text is cut to start one character before it. "12.34" has
                // the dot at 2 and becomes "2.34". "1.5", ".5" and strings without a dot come back
                // unchanged.
                if (minorpos > 0)
                {
                    version_str = NewLateBinding.LateGet(version_str, null, "Substring", new object[] { minorpos - 1 }, null, null, null);
                }
            }

            return Conversions.ToString(version_str);
        }

        private bool CheckDriverVersion(object version_str)
        {
            // An empty string returns false. Any other value is parsed as a Version, which throws
            // for text such as "5" that has fewer than two parts.
            if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(version_str, "", false))))
            {
                Version newcommand_dr_ver, dr_ver;
                newcommand_dr_ver = new Version(NEWCOMMAND_DRIVER_VERSION);
                dr_ver = new Version(Conversions.ToString(version_str));
                // Only Major and Minor are compared, so Build and Revision make no difference. The
                // same major with a lower minor returns false.
                if (dr_ver.Major > newcommand_dr_ver.Major)
                {
                    return true;
                }
                else if (dr_ver.Major == newcommand_dr_ver.Major & dr_ver.Minor >= newcommand_dr_ver.Minor)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Inittialize Para edit view
        /// </summary>
        private void InitializeParameterEdit()
        {
            // The parameter lists and the compare grid use the same single-row, non-resizable
            // layout as the port grid.
            DataGridViewParam.RowHeadersVisible = false;
            DataGridViewParam.AllowUserToResizeRows = false;
            DataGridViewParamComp.RowHeadersVisible = false;
            DataGridViewParamComp.AllowUserToResizeRows = false;

            DataGridViewParam.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridViewParam.MultiSelect = false;
            DataGridViewParamComp.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridViewParamComp.MultiSelect = false;

            // The parameter list is loaded and initialised, the position and speed tuning lists
            // are set up, and the tree is drawn before the default checks and edit mode are
            // applied.
            loadingParamList();
            initializeParamList();
            initializeTuningModeParamList(CONTROLMODE_PARAM_POSITION);
            initializeTuningModeParamList(CONTROLMODE_PARAM_SPEED);
            viewParamTree();
            CheckBoxParamALL.Checked = true;
            RadioButtonDriver.Checked = true;
            FinishCommunicateParameter();
            // ParameterEditMode takes its flag by reference, so a local variable is needed to pass
            // false.
            bool compareMode = false;
            ParameterEditMode(ref compareMode);
        }
        /// <summary>
        /// change mode to parameter Edit
        /// </summary>
        /// <param name="sw">false=edit, true=compare</param>
        private void ParameterEditMode(ref bool sw)
        {
            // The tree stays visible in both modes, and CheckBoxParamALL is hidden in both.
            TreeViewParam.Visible = true;
            if (sw == false)
            {
                // change to parameter edit mode
                DataGridViewParam.Visible = true;
                CheckBoxParamALL.Visible = false;
                TextBoxParamHelp.Visible = true;
                GroupBoxParamDesc.Visible = true;
                ButtonTempRAM.Visible = true;
                ButtonFromRAM.Visible = true;
                ButtonFlash.Visible = true;
                ButtonComp.Visible = true;
                ButtonErase.Visible = true;
                ButtonReadParam.Visible = true;
                ButtonWriteParam.Visible = true;
                LabelFileNameEdit.Visible = true;
                DataGridViewParamComp.Visible = false;
                GroupBoxCompTarget.Visible = false;
                RadioButtonDriver.Visible = false;
                RadioButtonFile.Visible = false;
                ButtonComp2.Visible = false;
                ButtonReturn2.Visible = false;
                LabelFileNameComp.Visible = false;
                GroupBoxFromFile.Visible = true;
                GroupBoxFromDriver.Visible = true;
            }
            else
            {
                // change to parameter compare mode
                DataGridViewParam.Visible = false;
                CheckBoxParamALL.Visible = false;
                TextBoxParamHelp.Visible = false;
                GroupBoxParamDesc.Visible = false;
                ButtonTempRAM.Visible = false;
                ButtonFromRAM.Visible = false;
                ButtonFlash.Visible = false;
                ButtonComp.Visible = false;
                ButtonErase.Visible = false;
                ButtonReadParam.Visible = false;
                ButtonWriteParam.Visible = false;
                LabelFileNameEdit.Visible = false;
                // The compare grid is cleared every time compare mode is entered, so earlier
                // comparison results are not shown.
                DataGridViewParamComp.Rows.Clear();
                DataGridViewParamComp.Visible = true;
                GroupBoxCompTarget.Visible = true;
                RadioButtonDriver.Visible = true;
                RadioButtonFile.Visible = true;
                ButtonComp2.Visible = true;
                ButtonReturn2.Visible = true;
                LabelFileNameComp.Visible = true;
                GroupBoxFromFile.Visible = false;
                GroupBoxFromDriver.Visible = false;
            }

            // Refresh repaints the form after this batch of visibility changes.
            Refresh();
        }
        /// <summary>
        /// Display button for rewriting flash
        /// </summary>
        /// <param name="sw">true=enabele, false=invalid</param>
        private void ChengeButtonEraseView(bool sw)
        {
            // When enabled, the erase button turns red with yellow text. When disabled, the
            // default colors come back before the button is disabled.
            if (sw == true)
            {
                ButtonErase.Enabled = true;
                ButtonErase.BackColor = Color.Red;
                ButtonErase.ForeColor = Color.Yellow;
            }
            else
            {
                ButtonErase.BackColor = Color.Transparent;
                ButtonErase.ForeColor = SystemColors.ControlText;
                ButtonErase.Enabled = false;
            }
        }
        /// <summary>
        /// Search item string of monitor item group
        /// </summary>
        /// <param name="no"></param>
        private string SearchStateValueItemString(int no)
        {
            // A linear search that returns the item of the first entry whose no matches, or an
            // empty string if none does.
            foreach (StateValue.StateValueInfoType e in m_StateValue.GetStateValueInfoArray)
            {
                if ((e.no == no))
                {
                    return e.item;
                }
            }
            return "";
        }
        /// <summary>
        /// Set range of track bar
        /// </summary>
        /// <param name="ch"></param>
        private void SetTrackBarRange(int ch)
        {
            // A scale width of 0 becomes 1, so the track bar range is at least 0..1.
            int w = m_MonitorGraph.GetScaleWidth(ch);
            if ((w == 0))
            {
                w = 1;
            }

            TrackBarHorizontal.Minimum = 0;
            TrackBarHorizontal.Maximum = w;
        }
        /// <summary>
        /// Move track bar
        /// </summary>
        /// <param name="plusMinus"></param>
        private void ChangeTrackBarValue(bool plusMinus)
        {
            // The value moves by one and is clamped to the bar's range before it is assigned. For
            // example, at Maximum 10 a plus step gives 11, which is clamped back to 10, so the
            // assignment never goes out of range.
            int val = TrackBarHorizontal.Value;
            if (plusMinus == false)
            {
                val = val - 1;
            }
            else
            {
                val = val + 1;
            }
            // check min max
            if ((val < TrackBarHorizontal.Minimum))
            {
                val = TrackBarHorizontal.Minimum;
            }
            if ((val > TrackBarHorizontal.Maximum))
            {
                val = TrackBarHorizontal.Maximum;
            }

            TrackBarHorizontal.Value = val;
        }
        /// <summary>
        /// Move track bar
        /// </summary>
        /// <param name="plusMinus"></param>
        private void ChangeTrackBarValueA(bool plusMinus)
        {
            // Same single-step clamped move as ChangeTrackBarValue, applied to TrackBarViewWaveA.
            int val = TrackBarViewWaveA.Value;
            if (plusMinus == false)
            {
                val = val - 1;
            }
            else
            {
                val = val + 1;
            }
            // check min max
            if ((val < TrackBarViewWaveA.Minimum))
            {
                val = TrackBarViewWaveA.Minimum;
            }
            if ((val > TrackBarViewWaveA.Maximum))
            {
                val = TrackBarViewWaveA.Maximum;
            }

            TrackBarViewWaveA.Value = val;
        }
        /// <summary>
        /// Move track bar
        /// </summary>
        /// <param name="plusMinus"></param>
        private void ChangeTrackBarValueB(bool plusMinus)
        {
            // Same single-step clamped move as ChangeTrackBarValue, applied to TrackBarViewWaveB.
            int val = TrackBarViewWaveB.Value;
            if (plusMinus == false)
            {
                val = val - 1;
            }
            else
            {
                val = val + 1;
            }
            // check min max
            if ((val < TrackBarViewWaveB.Minimum))
            {
                val = TrackBarViewWaveB.Minimum;
            }
            if ((val > TrackBarViewWaveB.Maximum))
            {
                val = TrackBarViewWaveB.Maximum;
            }

            TrackBarViewWaveB.Value = val;
        }
    }
}
