partial class ModelSelectionControl
{
	/// <summary> 
	/// 必需的设计器变量。
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.TableLayoutPanel _layoutTable;
	private System.Windows.Forms.Label _modelLabel;
	private System.Windows.Forms.Label _regionLabel;
	private System.Windows.Forms.ComboBox _modelListBox;
	private System.Windows.Forms.ComboBox _regionListBox;
	private System.Windows.Forms.Label _funcLabel;
	private System.Windows.Forms.CheckBox _gpsCheckBox;
	private System.Windows.Forms.CheckBox _bluetoothCheckBox;
	private System.Windows.Forms.ComboBox _funcList;
	private System.Windows.Forms.Label _productNameLabel;
	private System.Windows.Forms.ComboBox _productNameList;
	private System.Windows.Forms.CheckBox _mPowerCheckBox;

	/// <summary> 
	/// 清理所有正在使用的资源。
	/// </summary>
	/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region 组件设计器生成的代码

	/// <summary> 
	/// 设计器支持所需的方法 - 不要
	/// 使用代码编辑器修改此方法的内容。
	/// </summary>
	private void InitializeComponent()
	{
		this._layoutTable = new System.Windows.Forms.TableLayoutPanel();
		this._modelLabel = new System.Windows.Forms.Label();
		this._regionLabel = new System.Windows.Forms.Label();
		this._productNameLabel = new System.Windows.Forms.Label();
		this._modelListBox = new System.Windows.Forms.ComboBox();
		this._productNameList = new System.Windows.Forms.ComboBox();
		this._funcLabel = new System.Windows.Forms.Label();
		this._funcList = new System.Windows.Forms.ComboBox();
		this._gpsCheckBox = new System.Windows.Forms.CheckBox();
		this._bluetoothCheckBox = new System.Windows.Forms.CheckBox();
		this._mPowerCheckBox = new System.Windows.Forms.CheckBox();
		this._regionListBox = new System.Windows.Forms.ComboBox();
		this._layoutTable.SuspendLayout();
		this.SuspendLayout();
		// 
		// _layoutTable
		// 
		this._layoutTable.AutoSize = true;
		this._layoutTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this._layoutTable.ColumnCount = 2;
		this._layoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this._layoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this._layoutTable.Controls.Add(this._modelLabel, 0, 0);
		this._layoutTable.Controls.Add(this._regionLabel, 0, 2);
		this._layoutTable.Controls.Add(this._modelListBox, 1, 0);
		this._layoutTable.Controls.Add(this._regionListBox, 1, 2);
		this._layoutTable.Controls.Add(this._funcLabel, 0, 3);
		this._layoutTable.Controls.Add(this._bluetoothCheckBox, 1, 5);
		this._layoutTable.Controls.Add(this._gpsCheckBox, 1, 4);
		this._layoutTable.Controls.Add(this._funcList, 1, 3);
		this._layoutTable.Controls.Add(this._productNameLabel, 0, 1);
		this._layoutTable.Controls.Add(this._productNameList, 1, 1);
		this._layoutTable.Controls.Add(this._mPowerCheckBox, 1, 6);
		this._layoutTable.Dock = System.Windows.Forms.DockStyle.Fill;
		this._layoutTable.Location = new System.Drawing.Point(0, 0);
		this._layoutTable.Name = StringDecoder.LookupString(1399863048);
		this._layoutTable.RowCount = 8;
		this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this._layoutTable.Size = new System.Drawing.Size(310, 192);
		this._layoutTable.TabIndex = 3;
		// 
		// _modelLabel
		// 
		this._modelLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this._modelLabel.AutoSize = true;
		this._modelLabel.Location = new System.Drawing.Point(57, 7);
		this._modelLabel.Name = StringDecoder.LookupString(1399863065);
		this._modelLabel.Size = new System.Drawing.Size(35, 12);
		this._modelLabel.TabIndex = 0;
		this._modelLabel.Text = StringDecoder.LookupString(1399863080);
		// 
		// _regionLabel
		// 
		this._regionLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this._regionLabel.AutoSize = true;
		this._regionLabel.Location = new System.Drawing.Point(3, 59);
		this._regionLabel.Name = StringDecoder.LookupString(1399863101);
		this._regionLabel.Size = new System.Drawing.Size(89, 12);
		this._regionLabel.TabIndex = 1;
		this._regionLabel.Text = StringDecoder.LookupString(1399863237);
		// 
		// _productNameLabel
		// 
		this._productNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this._productNameLabel.AutoSize = true;
		this._productNameLabel.Location = new System.Drawing.Point(33, 33);
		this._productNameLabel.Name = StringDecoder.LookupString(1399862897);
		this._productNameLabel.Size = new System.Drawing.Size(59, 12);
		this._productNameLabel.TabIndex = 0;
		this._productNameLabel.Text = StringDecoder.LookupString(1399862790);
		// 
		// _modelListBox
		// 
		this._modelListBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this._modelListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this._modelListBox.FormattingEnabled = true;
		this._modelListBox.Location = new System.Drawing.Point(98, 3);
		this._modelListBox.Name = StringDecoder.LookupString(1399863272);
		this._modelListBox.Size = new System.Drawing.Size(209, 20);
		this._modelListBox.TabIndex = 0;
		this._modelListBox.SelectedIndexChanged += new System.EventHandler(this.ModelList_SelectedIndexChanged);
		// 
		// _productNameList
		// 
		this._productNameList.Dock = System.Windows.Forms.DockStyle.Fill;
		this._productNameList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this._productNameList.FormattingEnabled = true;
		this._productNameList.Items.AddRange(new object[] {
			StringDecoder.LookupString(1399862807),
			StringDecoder.LookupString(1399862824)});
		this._productNameList.Location = new System.Drawing.Point(98, 29);
		this._productNameList.Name = StringDecoder.LookupString(1399862817);
		this._productNameList.Size = new System.Drawing.Size(209, 20);
		this._productNameList.TabIndex = 0;
		// 
		// _funcLabel
		// 
		this._funcLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this._funcLabel.AutoSize = true;
		this._funcLabel.Location = new System.Drawing.Point(33, 85);
		this._funcLabel.Name = StringDecoder.LookupString(1399863175);
		this._funcLabel.Size = new System.Drawing.Size(59, 12);
		this._funcLabel.TabIndex = 13;
		this._funcLabel.Text = StringDecoder.LookupString(1399863191);
		// 
		// _funcList
		// 
		this._funcList.Dock = System.Windows.Forms.DockStyle.Fill;
		this._funcList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this._funcList.FormattingEnabled = true;
		this._funcList.Location = new System.Drawing.Point(98, 81);
		this._funcList.Name = StringDecoder.LookupString(1399862885);
		this._funcList.Size = new System.Drawing.Size(209, 20);
		this._funcList.TabIndex = 19;
		this._funcList.SelectedIndexChanged += new System.EventHandler(this.FuncList_SelectedIndexChanged);
		// 
		// _gpsCheckBox
		// 
		this._gpsCheckBox.AutoSize = true;
		this._gpsCheckBox.Location = new System.Drawing.Point(98, 107);
		this._gpsCheckBox.Name = StringDecoder.LookupString(1399862850);
		this._gpsCheckBox.Size = new System.Drawing.Size(42, 16);
		this._gpsCheckBox.TabIndex = 17;
		this._gpsCheckBox.Text = StringDecoder.LookupString(1399862867);
		this._gpsCheckBox.UseVisualStyleBackColor = true;
		// 
		// _bluetoothCheckBox
		// 
		this._bluetoothCheckBox.AutoSize = true;
		this._bluetoothCheckBox.Location = new System.Drawing.Point(98, 129);
		this._bluetoothCheckBox.Name = StringDecoder.LookupString(1399863200);
		this._bluetoothCheckBox.Size = new System.Drawing.Size(48, 16);
		this._bluetoothCheckBox.TabIndex = 17;
		this._bluetoothCheckBox.Text = StringDecoder.LookupString(1399862863);
		this._bluetoothCheckBox.UseVisualStyleBackColor = true;
		// 
		// _mPowerCheckBox
		// 
		this._mPowerCheckBox.AutoSize = true;
		this._mPowerCheckBox.Location = new System.Drawing.Point(98, 151);
		this._mPowerCheckBox.Name = StringDecoder.LookupString(1399862838);
		this._mPowerCheckBox.Size = new System.Drawing.Size(60, 16);
		this._mPowerCheckBox.TabIndex = 17;
		this._mPowerCheckBox.Text = StringDecoder.LookupString(1399862982);
		this._mPowerCheckBox.UseVisualStyleBackColor = true;
		// 
		// _regionListBox
		// 
		this._regionListBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this._regionListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this._regionListBox.FormattingEnabled = true;
		this._regionListBox.Location = new System.Drawing.Point(98, 55);
		this._regionListBox.Name = StringDecoder.LookupString(1399863295);
		this._regionListBox.Size = new System.Drawing.Size(209, 20);
		this._regionListBox.TabIndex = 1;
		this._regionListBox.SelectedIndexChanged += new System.EventHandler(this.RegionCode_SelectedIndexChanged);
		// 
		// ModelSelectionControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoSize = true;
		this.Controls.Add(this._layoutTable);
		this.Name = StringDecoder.LookupString(1399863003);
		this.Size = new System.Drawing.Size(310, 192);
		this.Load += new System.EventHandler(this.ModelSelectionControl_Load);
		this._layoutTable.ResumeLayout(false);
		this._layoutTable.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion
}
