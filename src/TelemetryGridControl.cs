/*
 * A WinForms user control that edits a telemetry record as a fixed nine-row grid, one row per
 * feature number, with combo columns for action, pulse time, digital call, target and quick text.
 * On Load it sets the headers, creates the rows, binds each row's combo lists, and then copies the
 * record given to the constructor into the cells. Choosing an action in column 1 runs
 * ApplyActionState, which sets the other cells of that row to placeholder values and locks or
 * unlocks them. When the control is validated, SaveTelemetry rebuilds every element from the cells
 * and hands the record to the parent MainForm's Context. The control must be hosted on a MainForm
 * by Load, because the digital call and quick text lists come from that form's Context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DM037_V2.PO;

/// <summary>
/// Holds one record (the telemetry field), which the grid both shows and writes back into.
/// </summary>
public sealed class TelemetryGridControl : UserControl
{
    private IContainer components;
    private DataGridView dgvTelemetry;
    private DataGridViewTextBoxColumn dgtbcFeature;
    private DataGridViewComboBoxColumn dgcbcAction;
    private DataGridViewTextBoxColumn dgtbcNote;
    private DataGridViewComboBoxColumn dgcbcPulseTime;
    private DataGridViewComboBoxColumn dgcbcDigitalCall;
    private DataGridViewComboBoxColumn dgcbcTargetVio;
    private DataGridViewComboBoxColumn dgcbcQuickText;
    /// <summary>
    /// An instance is used for the note text: FilterText when loading and ToUnicodeField when
    /// saving. Header and feature labels come from the static ResourceStrings.zh table instead.
    /// </summary>
    private ResourceStrings resourceStrings = new ResourceStrings();
    /// <summary>
    /// Supplies the item lists (text/value pairs) that back every combo cell.
    /// </summary>
    private ListItemSource listItemSource = new ListItemSource();
    /// <summary>
    /// The record being edited. The constructor and LoadTelemetry replace it, and SaveTelemetry
    /// overwrites its Telemetrys entries in place before passing this same object to the context.
    /// </summary>
    private DM037_V2.Model.DBT_TELEMETRY telemetry = new DM037_V2.Model.DBT_TELEMETRY();

    //==============================================================================
    public TelemetryGridControl(DM037_V2.Model.DBT_TELEMETRY dbt_telemetry)
    {
        // The record is only stored here; the grid has no rows yet, so it is shown later in
        // TelemetryGridControl_Load.
        telemetry = dbt_telemetry;

        InitializeComponent();
    }
    //==============================================================================
    private void TelemetryGridControl_Load(object sender, EventArgs e)
    {
        // Runs at Load, so the table text replaces the header text that InitializeComponent
        // assigned.
        TranslateHeaders();  //翻譯po檔

        // Exactly nine rows, one per feature 1 to 9; row index = ucFeature - 1 throughout this
        // class.
        dgvTelemetry.RowCount = 9;
        for (int idx = 0; idx < 9; idx++)
        {
            // Rows are prepared before LoadTelemetry, so each combo cell already has its item list
            // when the stored values are written into it.
            SetFeatureText(idx);
            // The action list is built per row from the feature number (row 0 → feature 1), so
            // rows can offer different actions.
            BindActionCombo(idx);
            BindPulseTimeCombo(idx);
            // This and BindQuickTextCombo read ((MainForm)ParentForm).Context, so they need the
            // control to be already placed on a MainForm at this point.
            BindDigitalCallCombo(idx);
            BindTargetVioCombo(idx);
            BindQuickTextCombo(idx);
        }

        // Shows the record that was passed to the constructor.
        LoadTelemetry(telemetry);
    }
    //==============================================================================
    /// <summary>
    /// 顯示telemetry
    /// </summary>
    /// <param name="dbt_telemetry"></param>
    public void LoadTelemetry(DM037_V2.Model.DBT_TELEMETRY dbt_telemetry)
    {
        // Replacing the field means a later SaveTelemetry writes into this new object, not the
        // earlier one.
        telemetry = dbt_telemetry;

        // Each element picks its own row from ucFeature, so the order of Telemetrys does not
        // matter. If two elements share a feature, the later one wins, and rows with no element
        // keep their current cell values.
        foreach (var item in telemetry.Telemetrys)
        {
            ShowTelemetryElement(item);
        }
    }
    //==============================================================================
    /// <summary>
    /// 顯示每一筆telemetry資料
    /// </summary>
    /// <param name="dbt_telemetry_element"></param>
    private void ShowTelemetryElement(DM037_V2.Model.DBT_TELEMETRY_ELEMENT dbt_telemetry_element)
    {
        //ucFeature, 
        int rowIndex = dbt_telemetry_element.ucFeature - 1;

        //ucAction 動作
        DataGridViewComboBoxCell actionCell = dgvTelemetry.Rows[rowIndex].Cells["dgcbcAction"] as DataGridViewComboBoxCell;

        // Combo values are decimal strings, e.g. action byte 255 becomes "255", which is the same
        // form ApplyActionState compares against.
        actionCell.Value = dbt_telemetry_element.ucAction.ToString();
        // Runs before the cells below are filled. It sets read-only flags and placeholder values,
        // and the following lines then overwrite the values with the stored ones. For action 255,
        // pulse first shows "-" and is then replaced by the stored usPulseTime text, but it stays
        // read-only.
        ApplyActionState(dbt_telemetry_element.ucAction.ToString(), rowIndex);

        //備註
        dgvTelemetry.Rows[rowIndex].Cells["dgtbcNote"].Value = resourceStrings.FilterText(dbt_telemetry_element.strDescription);
        //usPulseTime
        DataGridViewComboBoxCell pulseTimeCell = dgvTelemetry.Rows[rowIndex].Cells["dgcbcPulseTime"] as DataGridViewComboBoxCell;
        pulseTimeCell.Value = dbt_telemetry_element.usPulseTime.ToString();
        //usDigitalCall
        DataGridViewComboBoxCell digitalCallCell = dgvTelemetry.Rows[rowIndex].Cells["dgcbcDigitalCall"] as DataGridViewComboBoxCell;
        // A ushort becomes its decimal text, e.g. 65535 → "65535", which matches the placeholder
        // used by ApplyActionState.
        digitalCallCell.Value = dbt_telemetry_element.usDigitalCall.ToString();

        //ucTargetVio
        DataGridViewComboBoxCell targetVioCell = dgvTelemetry.Rows[rowIndex].Cells["dgcbcTargetVio"] as DataGridViewComboBoxCell;
        targetVioCell.Value = dbt_telemetry_element.ucTargetVio.ToString();

        //ucQuickText
        DataGridViewComboBoxCell quickTextCell = dgvTelemetry.Rows[rowIndex].Cells["dgcbcQuickText"] as DataGridViewComboBoxCell;
        // Filled last; no other cell depends on it.
        quickTextCell.Value = dbt_telemetry_element.ucQuickText.ToString();
    }
    //==============================================================================
    /// <summary>
    /// 翻譯po檔
    /// </summary>
    private void TranslateHeaders()
    {
        this.dgtbcFeature.HeaderText = ResourceStrings.zh["TELEMETRY_feature"];
        this.dgcbcAction.HeaderText = ResourceStrings.zh["TELEMETRY_action"];
        this.dgtbcNote.HeaderText = ResourceStrings.zh["TELEMETRY_note"];
        this.dgcbcPulseTime.HeaderText = ResourceStrings.zh["TELEMETRY_pulseTime"];
        this.dgcbcDigitalCall.HeaderText = ResourceStrings.zh["TELEMETRY_digitalCall"];
        this.dgcbcTargetVio.HeaderText = ResourceStrings.zh["TELEMETRY_targetVio"];
        this.dgcbcQuickText.HeaderText = ResourceStrings.zh["TELEMETRY_quickText"];
    }
    //==============================================================================
    private void TelemetryGridControl_Validated(object sender, EventArgs e)
    {
        // Validated fires after focus leaves the control and validation succeeds, so grid edits
        // reach the context only at that point, not on each cell change.
        SaveTelemetry();
    }
    //==============================================================================
    /// <summary>
    /// 讀取所有cell，存至_dbtTelemetry
    /// </summary>
    private void SaveTelemetry()
    {
        DataGridViewComboBoxCell dgcbCell;
        DM037_V2.Model.DBT_TELEMETRY_ELEMENT dbt_telemetry_element;

        // Walks all nine rows and writes slot rowIndex of Telemetrys, so that array needs at least
        // as many slots as the grid has rows. When the loop ends, the whole record is passed to
        // the parent MainForm's Context.
        for (int rowIndex = 0; rowIndex < dgvTelemetry.Rows.Count; rowIndex++)
        {
            // A fresh element per row, so every field is rebuilt from the cells rather than merged
            // with the old element.
            dbt_telemetry_element = new DM037_V2.Model.DBT_TELEMETRY_ELEMENT();
            // The inverse of the row mapping in ShowTelemetryElement: row 0 → feature 1, row 8 →
            // feature 9.
            dbt_telemetry_element.ucFeature = Convert.ToByte(rowIndex + 1);
            dgcbCell = dgvTelemetry.Rows[rowIndex].Cells["dgcbcAction"] as DataGridViewComboBoxCell;
            // Combo values are held as decimal strings and parsed back to the byte and ushort
            // fields. A cleared note holds null and saves as empty; a pulse cell that shows "-"
            // (the action has no pulse) saves as 0.
            dbt_telemetry_element.ucAction = (byte)int.Parse(dgcbCell.Value.ToString());

            // The note column limits typing to 16 characters, and the text is then passed to
            // ToUnicodeField with 34 to build the stored field.
            dbt_telemetry_element.strDescription = resourceStrings.ToUnicodeField(Convert.ToString(dgvTelemetry.Rows[rowIndex].Cells["dgtbcNote"].Value), 34);
            dgcbCell = dgvTelemetry.Rows[rowIndex].Cells["dgcbcPulseTime"] as DataGridViewComboBoxCell;
            dbt_telemetry_element.usPulseTime = dgcbCell.Value.ToString() == "-" ? (ushort)0 : Convert.ToUInt16(dgcbCell.Value.ToString());
            dgcbCell = dgvTelemetry.Rows[rowIndex].Cells["dgcbcDigitalCall"] as DataGridViewComboBoxCell;
            // The 65535 placeholder that ApplyActionState writes is the largest ushort, so it
            // parses without overflow.
            dbt_telemetry_element.usDigitalCall = Convert.ToUInt16(dgcbCell.Value.ToString());
            dgcbCell = dgvTelemetry.Rows[rowIndex].Cells["dgcbcTargetVio"] as DataGridViewComboBoxCell;
            // The cast is unchecked by default in C#, so a parsed value above 255 would wrap (256
            // → 0) instead of throwing.
            dbt_telemetry_element.ucTargetVio = (byte)int.Parse(dgcbCell.Value.ToString());
            dgcbCell = dgvTelemetry.Rows[rowIndex].Cells["dgcbcQuickText"] as DataGridViewComboBoxCell;
            dbt_telemetry_element.ucQuickText = (byte)int.Parse(dgcbCell.Value.ToString());
            // The reserved field is always saved as two zero bytes, whatever the loaded record
            // held.
            dbt_telemetry_element.ucReserve = new byte[2];

            telemetry.Telemetrys[rowIndex] = dbt_telemetry_element;
        }

        ((MainForm)this.ParentForm).Context.SetTelemetry(telemetry);
    }
    //==============================================================================
    /// <summary>
    /// 翻譯每ㄧ個row的特徵
    /// </summary>
    /// <param name="intIdx"></param>
    private void SetFeatureText(int intIdx)
    {
        // Indexes 0 to 8 each map to one label key; any other index leaves the cell unchanged.
        switch (intIdx)
        {
            case 0: dgvTelemetry.Rows[intIdx].Cells["dgtbcFeature"].Value = ResourceStrings.zh["TELEMETRY_idx0"]; break;
            case 1: dgvTelemetry.Rows[intIdx].Cells["dgtbcFeature"].Value = ResourceStrings.zh["TELEMETRY_idx1"]; break;
            case 2: dgvTelemetry.Rows[intIdx].Cells["dgtbcFeature"].Value = ResourceStrings.zh["TELEMETRY_idx2"]; break;
            // Keys for rows 3 to 8 come from StringDecoder.LookupString rather than literals, but
            // they are used the same way as the literal keys above.
            case 3: dgvTelemetry.Rows[intIdx].Cells["dgtbcFeature"].Value = ResourceStrings.zh[StringDecoder.LookupString(1399890242)]; break;
            case 4: dgvTelemetry.Rows[intIdx].Cells["dgtbcFeature"].Value = ResourceStrings.zh[StringDecoder.LookupString(1399890261)]; break;
            case 5: dgvTelemetry.Rows[intIdx].Cells["dgtbcFeature"].Value = ResourceStrings.zh[StringDecoder.LookupString(1399890280)]; break;
            case 6: dgvTelemetry.Rows[intIdx].Cells["dgtbcFeature"].Value = ResourceStrings.zh[StringDecoder.LookupString(1399890275)]; break;
            case 7: dgvTelemetry.Rows[intIdx].Cells["dgtbcFeature"].Value = ResourceStrings.zh[StringDecoder.LookupString(1399890294)]; break;
            case 8: dgvTelemetry.Rows[intIdx].Cells["dgtbcFeature"].Value = ResourceStrings.zh[StringDecoder.LookupString(1399890185)]; break;
        }
    }
    //==============================================================================
    /// <summary>
    /// ucFeature 與 ucAction動作下拉選單
    /// </summary>
    /// <param name="intIdx"></param>
    private void BindActionCombo(int intIdx)
    {
        DataGridViewComboBoxCell actionCell = dgvTelemetry.Rows[intIdx].Cells["dgcbcAction"] as DataGridViewComboBoxCell;
        // DisplayMember and ValueMember are set before DataSource, so the cell binds with the
        // right members as soon as the list is attached.
        actionCell.DisplayMember = VDataMessage.Text;
        actionCell.ValueMember = VDataMessage.Value;
        actionCell.DataSource = listItemSource.GetActionItems(Convert.ToByte(intIdx + 1));
    }
    //==============================================================================
    /// <summary>
    /// 脈衝時間
    /// </summary>
    /// <param name="intIdx"></param>
    private void BindPulseTimeCombo(int intIdx)
    {
        DataGridViewComboBoxCell pulseTimeCell = dgvTelemetry.Rows[intIdx].Cells["dgcbcPulseTime"] as DataGridViewComboBoxCell;
        pulseTimeCell.DisplayMember = VDataMessage.Text;
        pulseTimeCell.ValueMember = VDataMessage.Value;
        // Every row gets the same set of pulse time choices, regardless of feature.
        pulseTimeCell.DataSource = listItemSource.GetPulseTimeItems();
    }
    //==============================================================================
    /// <summary>
    /// 數位呼叫
    /// </summary>
    /// <param name="intIdx"></param>
    private void BindDigitalCallCombo(int intIdx)
    {
        DataGridViewComboBoxCell digitalCallCell = dgvTelemetry.Rows[intIdx].Cells["dgcbcDigitalCall"] as DataGridViewComboBoxCell;
        digitalCallCell.DisplayMember = VDataMessage.Text;
        digitalCallCell.ValueMember = VDataMessage.Value;
        // The digital call choices come from the MainForm context, so the list reflects that
        // context at Load time.
        digitalCallCell.DataSource = listItemSource.GetContactItems(((MainForm)this.ParentForm).Context);
    }
    //==============================================================================
    /// <summary>
    /// 目標渦輪震度
    /// </summary>
    /// <param name="intIdx"></param>
    private void BindTargetVioCombo(int intIdx)
    {
        DataGridViewComboBoxCell targetVioCell = dgvTelemetry.Rows[intIdx].Cells["dgcbcTargetVio"] as DataGridViewComboBoxCell;
        targetVioCell.DisplayMember = VDataMessage.Text;
        targetVioCell.ValueMember = VDataMessage.Value;
        // The target list has no per-row or context input.
        targetVioCell.DataSource = listItemSource.GetDefaultItems();
    }
    //==============================================================================
    /// <summary>
    /// 快捷簡語
    /// </summary>
    /// <param name="intIdx"></param>
    private void BindQuickTextCombo(int intIdx)
    {
        DataGridViewComboBoxCell quickTextCell = dgvTelemetry.Rows[intIdx].Cells["dgcbcQuickText"] as DataGridViewComboBoxCell;
        quickTextCell.DisplayMember = VDataMessage.Text;
        quickTextCell.ValueMember = VDataMessage.Value;
        // The quick text choices come from the MainForm context, like the digital call list.
        quickTextCell.DataSource = listItemSource.GetPresetSmsItems(((MainForm)this.ParentForm).Context);
    }
    //==============================================================================
    private void dgvTelemetry_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        ComboBox dataGridViewComboBox;

        DataGridView dataGridView = sender as DataGridView;

        // DataGridView reuses one editing ComboBox across combo cells. Column 1 is dgcbcAction
        // because of the AddRange order in InitializeComponent.
        if (dataGridView != null)
        {
            //動作的ComboBox
            if (dataGridView.CurrentCell.ColumnIndex == 1 &&
                e.Control is DataGridViewComboBoxEditingControl)
            {
                //可以透過ComboBox的操作事件做相對應的處理
                dataGridViewComboBox = e.Control as ComboBox;

                if (dataGridViewComboBox != null)
                {
                    // Removing before adding keeps exactly one subscription. Otherwise each time
                    // an action cell is edited, another handler would be added and
                    // ApplyActionState would run several times per commit.
                    dataGridViewComboBox.SelectionChangeCommitted -= this.ActionCombo_SelectionChangeCommitted;
                    dataGridViewComboBox.SelectionChangeCommitted += this.ActionCombo_SelectionChangeCommitted;
                }
            }
        } 
    }
    //==============================================================================
    private void ActionCombo_SelectionChangeCommitted(object sender, EventArgs e)
    {
        int rowIndex;
        string action;

        // Checked again because the shared editing control keeps this handler while it edits the
        // other combo columns. Without this check, picking a pulse time would be treated as an
        // action.
        if (this.dgvTelemetry.CurrentCell.ColumnIndex == 1)
        {
            DataGridViewComboBoxEditingControl dgcbEC = sender as DataGridViewComboBoxEditingControl;

            if (dgcbEC == null)
            {
                return;
            }
            // The row comes from the editing control rather than CurrentCell, so it names the row
            // the combo is actually editing.
            rowIndex = dgcbEC.EditingControlRowIndex;

            ComboBox cbx = sender as ComboBox;
            if (cbx != null)
            {
                // SelectedValue is null when no item is chosen; in that case the row is left as it
                // is.
                if (cbx.SelectedValue != null)
                {
                    action = cbx.SelectedValue.ToString();
                    // Runs on commit, before the grid stores the new cell value, so the dependent
                    // cells change as soon as the user picks an action.
                    ApplyActionState(action, rowIndex);
                }
            } 
        }

    }
    //==============================================================================
    /// <summary>
    /// cell動作改變的事件
    /// </summary>
    /// <param name="action"></param>
    /// <param name="idx"></param>
    private void ApplyActionState(string action, int idx)
    {
        //動作:絕對綜合
        if (action == 255.ToString())
        {
            //脈衝時間
            dgvTelemetry.Rows[idx].Cells["dgcbcPulseTime"].Value = "-";
            // Action 255 locks every dependent cell.
            dgvTelemetry.Rows[idx].Cells["dgcbcPulseTime"].ReadOnly = true;

            //數位呼叫
            dgvTelemetry.Rows[idx].Cells["dgcbcDigitalCall"].Value = 65535.ToString();
            dgvTelemetry.Rows[idx].Cells["dgcbcDigitalCall"].ReadOnly = true;
            //目標設定
            dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].Value = 255.ToString();
            dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].ReadOnly = true;
            // Only this branch greys cells; each later branch starts by resetting the grey, so
            // switching away from 255 restores the normal look.
            dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].Style.BackColor = System.Drawing.Color.Gray;
            dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].Value = 255.ToString();
            dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].ReadOnly = true;
            dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].Style.BackColor = System.Drawing.Color.Gray;
            return;
        }
        // Any other action clears the grey that action 255 left.
        dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].Style.BackColor = System.Drawing.Color.Empty;
        dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].Style.BackColor = System.Drawing.Color.Empty;

        // These three actions lock digital call, target and quick text at their placeholders.
        // Pulse is editable only for the first one, and in that case it keeps whatever value it
        // currently shows.
        if (action == StringDecoder.LookupString(1399880645)
            || action == StringDecoder.LookupString(1399875958)
            || action == StringDecoder.LookupString(1399875854))
        {
            //脈衝時間
            if (action == StringDecoder.LookupString(1399880645))
            {
                dgvTelemetry.Rows[idx].Cells["dgcbcPulseTime"].ReadOnly = false;
            }
            else
            {
                dgvTelemetry.Rows[idx].Cells["dgcbcPulseTime"].Value = "-";
                dgvTelemetry.Rows[idx].Cells["dgcbcPulseTime"].ReadOnly = true;
            }

            //數位呼叫
            dgvTelemetry.Rows[idx].Cells["dgcbcDigitalCall"].Value = 65535.ToString();
            dgvTelemetry.Rows[idx].Cells["dgcbcDigitalCall"].ReadOnly = true;

            //目標設定
            dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].Value = 255.ToString();
            dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].ReadOnly = true;

            //快捷簡語
            dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].Value = 255.ToString();
            dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].ReadOnly = true;
            return;
        }

        //DTMF
        if (action == StringDecoder.LookupString(1399876029))
        {
            //脈衝時間
            dgvTelemetry.Rows[idx].Cells["dgcbcPulseTime"].Value = "-";
            dgvTelemetry.Rows[idx].Cells["dgcbcPulseTime"].ReadOnly = true;

            //數位呼叫
            dgvTelemetry.Rows[idx].Cells["dgcbcDigitalCall"].Value = 65535.ToString();
            // These actions reset all three cells to placeholders but leave them editable, unlike
            // the branch above.
            dgvTelemetry.Rows[idx].Cells["dgcbcDigitalCall"].ReadOnly = false;

            //目標設定
            dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].Value = 255.ToString();
            dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].ReadOnly = false;

            //快捷簡語
            dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].Value = 255.ToString();
            dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].ReadOnly = false;

            return;
        }

        // Default path for every action not matched above: pulse is locked and digital call is
        // open, starting from 65535.
        dgvTelemetry.Rows[idx].Cells["dgcbcPulseTime"].Value = "-";
        dgvTelemetry.Rows[idx].Cells["dgcbcPulseTime"].ReadOnly = true;

        //數位呼叫
        dgvTelemetry.Rows[idx].Cells["dgcbcDigitalCall"].Value = 65535.ToString();
        dgvTelemetry.Rows[idx].Cells["dgcbcDigitalCall"].ReadOnly = false;

        //目標設定
        if (action == StringDecoder.LookupString(1399857323)
            || action == StringDecoder.LookupString(1399857315)
            || action == StringDecoder.LookupString(1399880653))
        {
            // These three actions lock target at its placeholder. Any other action unlocks target
            // and keeps its current value.
            dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].Value = 255.ToString();
            dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].ReadOnly = true;
        }
        else
        {
            dgvTelemetry.Rows[idx].Cells["dgcbcTargetVio"].ReadOnly = false;
        }

        //快捷簡語
        if (action != StringDecoder.LookupString(1399880653))
        {
            dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].Value = 255.ToString();
            dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].ReadOnly = true;
        }
        else
        {
            dgvTelemetry.Rows[idx].Cells["dgcbcQuickText"].ReadOnly = false;
        }
    }

    //==============================================================================
    /// <summary>
    /// 清除資源
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // components is disposed only when disposing is true and it is not null; the grid itself
        // is disposed as a child control by base.Dispose.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    //==============================================================================
    private void InitializeComponent()
    {
        DataGridViewCellStyle pulseTimeCellStyle = new DataGridViewCellStyle();
        this.dgvTelemetry = new DataGridView();
        this.dgtbcFeature = new DataGridViewTextBoxColumn();
        this.dgcbcAction = new DataGridViewComboBoxColumn();
        this.dgtbcNote = new DataGridViewTextBoxColumn();
        this.dgcbcPulseTime = new DataGridViewComboBoxColumn();
        this.dgcbcDigitalCall = new DataGridViewComboBoxColumn();
        this.dgcbcTargetVio = new DataGridViewComboBoxColumn();
        this.dgcbcQuickText = new DataGridViewComboBoxColumn();
        ((ISupportInitialize)this.dgvTelemetry).BeginInit();
        this.SuspendLayout();
        // 
        // dgvTelemetry
        // 
        this.dgvTelemetry.AllowUserToAddRows = false;
        this.dgvTelemetry.AllowUserToDeleteRows = false;
        this.dgvTelemetry.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvTelemetry.Columns.AddRange(new DataGridViewColumn[] {
            this.dgtbcFeature,
            this.dgcbcAction,
            this.dgtbcNote,
            this.dgcbcPulseTime,
            this.dgcbcDigitalCall,
            this.dgcbcTargetVio,
            this.dgcbcQuickText});
        this.dgvTelemetry.Dock = DockStyle.Fill;
        this.dgvTelemetry.Location = new Point(0, 0);
        this.dgvTelemetry.MultiSelect = false;
        this.dgvTelemetry.Name = StringDecoder.LookupString(1399890198);
        this.dgvTelemetry.RowTemplate.Height = 25;
        this.dgvTelemetry.Size = new Size(953, 441);
        this.dgvTelemetry.TabIndex = 0;
        this.dgvTelemetry.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvTelemetry_EditingControlShowing);
        // 
        // dgtbcFeature
        // 
        this.dgtbcFeature.HeaderText = StringDecoder.LookupString(1399890210);
        this.dgtbcFeature.Name = "dgtbcFeature";
        // 
        // dgcbcAction
        // 
        this.dgcbcAction.HeaderText = StringDecoder.LookupString(1399890229);
        this.dgcbcAction.Name = "dgcbcAction";
        this.dgcbcAction.Resizable = DataGridViewTriState.True;
        this.dgcbcAction.SortMode = DataGridViewColumnSortMode.Automatic;
        // 
        // dgtbcNote
        // 
        this.dgtbcNote.HeaderText = StringDecoder.LookupString(1399890376);
        this.dgtbcNote.MaxInputLength = 16;
        this.dgtbcNote.Name = "dgtbcNote";
        this.dgtbcNote.Width = 200;
        // 
        // dgcbcPulseTime
        // 
        pulseTimeCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.dgcbcPulseTime.DefaultCellStyle = pulseTimeCellStyle;
        this.dgcbcPulseTime.HeaderText = StringDecoder.LookupString(1399890371);
        this.dgcbcPulseTime.Name = "dgcbcPulseTime";
        this.dgcbcPulseTime.Resizable = DataGridViewTriState.True;
        this.dgcbcPulseTime.SortMode = DataGridViewColumnSortMode.Automatic;
        // 
        // dgcbcDigitalCall
        // 
        this.dgcbcDigitalCall.HeaderText = StringDecoder.LookupString(1399890414);
        this.dgcbcDigitalCall.Name = "dgcbcDigitalCall";
        // 
        // dgcbcTargetVio
        // 
        this.dgcbcTargetVio.HeaderText = StringDecoder.LookupString(1399890429);
        this.dgcbcTargetVio.Name = "dgcbcTargetVio";
        // 
        // dgcbcQuickText
        // 
        this.dgcbcQuickText.HeaderText = StringDecoder.LookupString(1399890318);
        this.dgcbcQuickText.Name = "dgcbcQuickText";
        this.dgcbcQuickText.Width = 200;
        // 
        // TelemetryGridControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.dgvTelemetry);
        this.Name = StringDecoder.LookupString(1399890333);
        this.Size = new Size(953, 441);
        this.Load += new EventHandler(this.TelemetryGridControl_Load);
        this.Validated += new EventHandler(this.TelemetryGridControl_Validated);
        ((ISupportInitialize)this.dgvTelemetry).EndInit();
        this.ResumeLayout(false);
    }
}
