/*
 * Opens the telemetry tab of a shown main form and checks its grid both ways. A loaded element
 * shows on the row for its feature, a chosen action sets which dependent cells are editable and
 * what they show, and validating writes the rows back into the context's record. LoadSample swaps
 * slots 0 and 2, so the edited element sits in slot 0 but must appear on row 2 and be saved back
 * to slot 2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DM037_V2.Model;
using Xunit;

public class TelemetryGridTests
{
    /// <summary>
    /// Shows the telemetry tab, as a user does, and gives the grid and its table.
    /// </summary>
    static DataGridView ShowGrid(MainForm form, out TelemetryGridControl grid)
    {
        TabControl tabs = (TabControl)form.Controls[0];
        tabs.SelectedIndex = 1;
        // Lets pending window messages run so the tab switch is handled before the grid is read.
        Application.DoEvents();
        grid = (TelemetryGridControl)tabs.TabPages[1].Controls[0];
        return Forms.Field<DataGridView>(grid, "dgvTelemetry");
    }

    static void LoadSample(AppContext settings)
    {
        DBT_TELEMETRY_ELEMENT[] slots = settings.GetTelemetry().Telemetrys;
        DBT_TELEMETRY_ELEMENT first = slots[0];
        slots[0] = slots[2];
        slots[2] = first;
        // After the swap, slot 0 holds the element that slot 2 held. It then gets action 0, a
        // note, pulse time 2 and target 1.
        slots[0].ucAction = 0;
        slots[0].strDescription = new ResourceStrings().ToUnicodeField("門口", 34);
        slots[0].usPulseTime = 2;
        slots[0].ucTargetVio = 1;
    }

    static DataGridViewCell Cell(DataGridView table, int row, string column)
    {
        return table.Rows[row].Cells[column];
    }

    /// <summary>
    /// Picks an action in a row's action box, as a user does. The cell then takes the chosen key, as
    /// .NET commits it; Mono would commit the shown text instead (see the README).
    /// </summary>
    static void ChooseAction(DataGridView table, int row, string key)
    {
        table.CurrentCell = Cell(table, row, "dgcbcAction");
        table.BeginEdit(true);
        ComboBox box = (ComboBox)table.EditingControl;
        box.SelectedValue = key;
        // Setting SelectedValue from code does not raise SelectionChangeCommitted, so the method
        // is called directly to run the grid's reaction to a user pick.
        Forms.Call(box, "OnSelectionChangeCommitted", EventArgs.Empty);
        // The edit is dropped and the key is written straight into the cell, so the stored value
        // is the key whatever the editing control would commit.
        table.CancelEdit();
        table.CurrentCell.Value = key;
    }

    [Fact]
    public void ALoadedRecordShowsEachElementOnTheRowOfItsFeature()
    {
        using (MainForm form = Forms.ShowMainForm(LoadSample))
        {
            TelemetryGridControl grid;
            DataGridView table = ShowGrid(form, out grid);

            Assert.Equal(9, table.Rows.Count);
            // Cell values are strings. Row 2 shows the loaded action 0, with the pulse time
            // read-only yet showing 2, while the digital call and target stay editable.
            Assert.Equal("0", Cell(table, 2, "dgcbcAction").Value);
            Assert.Equal("門口", Cell(table, 2, "dgtbcNote").Value);
            Assert.Equal("2", Cell(table, 2, "dgcbcPulseTime").Value);
            Assert.True(Cell(table, 2, "dgcbcPulseTime").ReadOnly);
            Assert.False(Cell(table, 2, "dgcbcDigitalCall").ReadOnly);
            Assert.Equal("1", Cell(table, 2, "dgcbcTargetVio").Value);
            Assert.False(Cell(table, 2, "dgcbcTargetVio").ReadOnly);

            // Row 0 got no element, so it shows action 255, which locks the dependent cells and
            // greys them.
            Assert.Equal("255", Cell(table, 0, "dgcbcAction").Value);
            Assert.True(Cell(table, 0, "dgcbcDigitalCall").ReadOnly);
            Assert.True(Cell(table, 0, "dgcbcTargetVio").ReadOnly);
            Assert.Equal(Color.Gray, Cell(table, 0, "dgcbcQuickText").Style.BackColor);
        }
    }

    [Fact]
    public void ChoosingAnActionSetsTheCellsThatDependOnIt()
    {
        using (MainForm form = Forms.ShowMainForm())
        {
            TelemetryGridControl grid;
            DataGridView table = ShowGrid(form, out grid);

            ChooseAction(table, 4, "0");
            // Under action 0 the pulse time shows a dash and the digital call defaults to 65535.
            Assert.Equal("-", Cell(table, 4, "dgcbcPulseTime").Value);
            Assert.True(Cell(table, 4, "dgcbcPulseTime").ReadOnly);
            Assert.Equal("65535", Cell(table, 4, "dgcbcDigitalCall").Value);
            Assert.False(Cell(table, 4, "dgcbcDigitalCall").ReadOnly);
            Assert.False(Cell(table, 4, "dgcbcTargetVio").ReadOnly);
            Assert.True(Cell(table, 4, "dgcbcQuickText").ReadOnly);

            ChooseAction(table, 4, "255");
            Assert.True(Cell(table, 4, "dgcbcDigitalCall").ReadOnly);
            Assert.True(Cell(table, 4, "dgcbcTargetVio").ReadOnly);
            Assert.Equal(Color.Gray, Cell(table, 4, "dgcbcTargetVio").Style.BackColor);
        }
    }

    [Fact]
    public void ValidatingWritesTheGridIntoTheContextsRecord()
    {
        using (MainForm form = Forms.ShowMainForm(LoadSample))
        {
            TelemetryGridControl grid;
            DataGridView table = ShowGrid(form, out grid);
            Cell(table, 2, "dgtbcNote").Value = "新備註";
            Cell(table, 2, "dgcbcPulseTime").Value = "3";
            Cell(table, 2, "dgcbcTargetVio").Value = "4";

            // Validation is raised by calling OnValidated directly, the step that copies the rows
            // into the context.
            Forms.Call(grid, "OnValidated", EventArgs.Empty);

            DBT_TELEMETRY_ELEMENT saved = form.Context.GetTelemetry().Telemetrys[2];
            // Row 2 is saved into slot 2 with feature 3, while slot 0 takes row 0's action 255.
            Assert.Equal(3, saved.ucFeature);
            Assert.Equal(0, saved.ucAction);
            Assert.Equal("新備註", new ResourceStrings().FilterText(saved.strDescription));
            Assert.Equal(3, saved.usPulseTime);
            Assert.Equal(4, saved.ucTargetVio);
            Assert.Equal(255, form.Context.GetTelemetry().Telemetrys[0].ucAction);
        }
    }

    [Fact]
    public void ACellClearedNoteAndAPulseShowingDashBothSave()
    {
        using (MainForm form = Forms.ShowMainForm(LoadSample))
        {
            TelemetryGridControl grid;
            DataGridView table = ShowGrid(form, out grid);
            // A null note saves as empty text. Under action 1 the pulse time shows a dash and
            // saves as 0.
            Cell(table, 2, "dgtbcNote").Value = null;
            ChooseAction(table, 5, "1");

            Forms.Call(grid, "OnValidated", EventArgs.Empty);

            Assert.Equal(string.Empty, new ResourceStrings().FilterText(form.Context.GetTelemetry().Telemetrys[2].strDescription));
            Assert.Equal(1, form.Context.GetTelemetry().Telemetrys[5].ucAction);
            Assert.Equal(0, form.Context.GetTelemetry().Telemetrys[5].usPulseTime);
        }
    }
}
