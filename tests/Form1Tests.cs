/*
 * Checks the main form against driver data that each test hands it through an environment
 * variable. Start writes the data to a temp file, or clears the variable when given null, then
 * builds and shows a Form1. Each test reads the form's controls to check the port grid, the port
 * and address combos, the parameter grid and tree, and which buttons are enabled. Button clicks
 * are simulated by calling Control.OnClick through reflection. The variable is the only state
 * shared across tests, and Start sets it again before each form exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix;
using Xunit;

public class Form1Tests
{
    // port address version extra date motor encoder serials NV-00 NV-02 sampling, as stubs/drivers.txt
    private const string Drivers =
        "COM3 1 2.3.1.0 0001 20260115 00000101 00000201 00012345 00054321 00098765 00000010 00000003 125\n" +
        "COM3 2 2.3.1.0 0001 20260115 00000101 00000201 00012346 00054322 00098766 00000010 00000003 125\n" +
        "COM5\n" +
        "COM7 2 2.4.0.1 0002 20260301 00000999 00000202 0001A2B3 0005C4D5 0009E6F7 00000010 00000005 125\n";

    /// <summary>
    /// Passing null leaves file null, and SetEnvironmentVariable with null deletes the variable, so
    /// the form starts with no driver file at all.
    /// </summary>
    private static Form1 Start(string drivers)
    {
        string file = null;
        if (drivers != null)
        {
            file = Path.GetTempFileName();
            File.WriteAllText(file, drivers);
        }
        // This must come before new Form1, because the variable is process-wide and the previous
        // test may have left it pointing at another file.
        Environment.SetEnvironmentVariable("LIBHPSMTCOMM1_DRIVERS", file);
        var form = new Form1();
        form.Show();
        return form;
    }

    private static void Click(Control control)
    {
        // OnClick is protected on Control, so reflection is needed to raise the Click handlers as
        // a real press would.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    private static string[] Texts(ToolStripComboBox combo)
    {
        // Items may hold any object type, so each is turned into its display string before it is
        // compared with plain text.
        return combo.Items.Cast<object>().Select(i => i.ToString()).ToArray();
    }

    [Fact]
    public void StartListsOneRowForEachPortWithADriver()
    {
        using (Form1 form = Start(Drivers))
        {
            DataGridViewRowCollection rows = form.DataGridViewPort.Rows;
            Assert.Equal(2, rows.Count);
            // Each column index is paired with the value at the same position. For example, cell 3
            // holds 3, taken from "COM3", and cell 4 holds address 1.
            Assert.Equal(new object[] { 3, 1, "Servo driver 200W", "2.3.1.0", "00012345", "Servo motor 200W", "00000201", "0001", "20260115", "00000003" },
                new[] { 3, 4, 5, 6, 7, 8, 10, 12, 13, 15 }.Select(c => rows[0].Cells[c].Value));
            // a motor code that MotorType.txt does not hold is shown as its hex text
            Assert.Equal(new object[] { 7, 2, "00000999", "0001A2B3" }, new[] { 3, 4, 8, 7 }.Select(c => rows[1].Cells[c].Value));
            // "-" leads the list. COM5 is absent because its line has a port but no driver fields,
            // and COM3 appears once even though it has two driver lines.
            Assert.Equal(new[] { "-", "COM3", "COM7" }, form.PortsListBindingSource.Rows.Cast<System.Data.DataRow>().Select(r => r["Display"]));
            Assert.Equal(new[] { "-", "COM3", "COM7" }, Texts(form.ToolStripComboBoxPort));
            Assert.Equal("COM3", form.ToolStripComboBoxPort.SelectedItem.ToString());
            Assert.Equal(new[] { "", "1", "2" }, Texts(form.ToolStripComboBoxAddress));
            Assert.Null(form.m_WaitingWindow);
            // The edit-parameter array holds one entry more than the grid has rows.
            Assert.Equal(rows.Count + 1, form.m_EditParameters.Length);
        }
    }

    [Fact]
    public void StartWithNoDriverKeepsTheSeededRow()
    {
        // With no driver file, the grid keeps a single row whose port cell is 0.
        using (Form1 form = Start(null))
        {
            Assert.Equal(1, form.DataGridViewPort.Rows.Count);
            Assert.Equal(0, form.DataGridViewPort.Rows[0].Cells[3].Value);
            Assert.Equal(new[] { "-" }, Texts(form.ToolStripComboBoxPort));
            Assert.Empty(form.ToolStripComboBoxAddress.Items);
        }
    }

    [Fact]
    public void AddCopiesTheSelectedRowWithTheNextAddressAndDeleteRemovesIt()
    {
        using (Form1 form = Start(Drivers))
        {
            DataGridViewRowCollection rows = form.DataGridViewPort.Rows;
            // Clearing the selection first makes row 0 the only source for the copy.
            form.DataGridViewPort.ClearSelection();
            rows[0].Selected = true;
            Click(form.ButtonAddPort);
            Assert.Equal(3, rows.Count);
            // The copy is inserted directly below its source with the next address, so address 1
            // becomes 2.
            Assert.Equal(new object[] { 3, 2 }, new[] { 3, 4 }.Select(c => rows[1].Cells[c].Value));
            Assert.True(form.ButtonDeletePort.Enabled);

            form.DataGridViewPort.ClearSelection();
            rows[1].Selected = true;
            Click(form.ButtonDeletePort);
            Assert.Equal(new object[] { 3, 7 }, rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
            // "-", COM3 and COM7 leave two rows as the least: delete is disabled there
            Assert.False(form.ButtonDeletePort.Enabled);
            Assert.True(form.ButtonAddPort.Enabled);
        }
    }

    [Fact]
    public void ParameterViewShowsTheFileAndSwitchesToCompareAndBack()
    {
        using (Form1 form = Start(null))
        {
            // The parameter grid is checked only after its tab is selected. It should hold one row
            // for each line of ParamCont.csv.
            form.TabControl1.SelectedTab = form.TabPageParam;
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamCont.csv"));
            Assert.Equal(lines.Length, form.DataGridViewParam.Rows.Count);
            Assert.Equal("Position loop gain", form.DataGridViewParam.Rows[4].Cells[1].Value);
            TreeNodeCollection nodes = form.TreeViewParam.Nodes;
            Assert.Equal(new[] { "Basic", "Gain", "Filter", "Limit", "Tuning: position", "Tuning: speed" }, nodes.Cast<TreeNode>().Select(n => n.Text));
            // The first four groups together hold every line exactly once. The two tuning groups
            // hold only a subset of those lines.
            Assert.Equal(lines.Length, nodes.Cast<TreeNode>().Take(4).Sum(n => n.Nodes.Count));
            Assert.Equal(new[] { "12 Speed loop gain", "13 Speed integral time", "20 Torque filter" }, nodes[5].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.False(form.ButtonErase.Enabled);
            Assert.True(form.DataGridViewParam.Visible);

            // Compare mode replaces the parameter grid with the compare grid and its target box.
            // ButtonReturn2 then switches back.
            Click(form.ButtonComp);
            Assert.True(form.DataGridViewParamComp.Visible);
            Assert.True(form.GroupBoxCompTarget.Visible);
            Assert.False(form.DataGridViewParam.Visible);

            Click(form.ButtonReturn2);
            Assert.True(form.DataGridViewParam.Visible);
            Assert.False(form.DataGridViewParamComp.Visible);
        }
    }
}
