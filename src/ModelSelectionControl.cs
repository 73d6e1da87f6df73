/*
 * Turns a model, frequency-region and optional-function choice into a model code for the selected
 * device, and reports changes to listeners. Loading fills the model list, which raises the model
 * handler; that handler rebinds the region list, shows or hides the function row and check boxes,
 * and notifies both registered delegates. The function list drives the three check boxes: a preset
 * fixes and locks them, while the extra "none" entry unlocks them for manual choice. Their bits
 * (1, 2, 4) are read back by GetFunctionCode and placed into the last character of the model code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DM037_V2.Model;

public sealed partial class ModelSelectionControl : UserControl
{
	/// <summary>
	/// Extra entry appended after the presets in the function list; it differs from every bit
	/// combination 0–7 the check boxes can produce.
	/// </summary>
	const int NoneFunctionCode = 67;
	const int GpsCode = 1;
	const int BluetoothCode = 2;
	const int MPowerCode = 4;

	/// <summary>
	/// Called with the new model's HasOptionFunction flag each time a non-null model is selected.
	/// </summary>
	public delegate void OptionFunctionChangedHandler(bool optionFunction);
	public delegate void FrequencySelectionChangedHandler(string modelCode, FrequencyRange freqRange);

	OptionFunctionChangedHandler _handlerSelectedModelChanged;
	bool _noneFunctionChosen;
	string _loadingRomPath;
	FrequencySelectionChangedHandler _selectedModelFreqRangeChanged;
	Model _selectedModel;
	ResourceStrings _resources = new ResourceStrings();
	AppSettings _appSettings = new AppSettings();
	OptionalFunctionCatalog _optionalFunctionCatalog = new OptionalFunctionCatalog();

	public ModelSelectionControl()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Delegate.Combine with a null field returns the handler itself, so the first registration
	/// needs no special case; removing the last handler leaves null, which the raise sites check.
	/// </summary>
	public void AddOptionFunctionChangedHandler(OptionFunctionChangedHandler handler)
	{
		_handlerSelectedModelChanged = (OptionFunctionChangedHandler)Delegate.Combine(_handlerSelectedModelChanged, handler);
	}

	public void AddFrequencySelectionChangedHandler(FrequencySelectionChangedHandler handler)
	{
		_selectedModelFreqRangeChanged = (FrequencySelectionChangedHandler)Delegate.Combine(_selectedModelFreqRangeChanged, handler);
	}

	public void RemoveOptionFunctionChangedHandler(OptionFunctionChangedHandler handler)
	{
		_handlerSelectedModelChanged = (OptionFunctionChangedHandler)Delegate.Remove(_handlerSelectedModelChanged, handler);
	}

	public void RemoveFrequencySelectionChangedHandler(FrequencySelectionChangedHandler handler)
	{
		_selectedModelFreqRangeChanged = (FrequencySelectionChangedHandler)Delegate.Remove(_selectedModelFreqRangeChanged, handler);
	}

	public string GetModelCode()
	{
		return GetModifiedROMCode();
	}

	public Model GetSelectedModel()
	{
		return _modelListBox.SelectedItem as Model;
	}

	/// <summary>
	/// A null model is ignored. When the product name yields a single model, the list is locked on
	/// index 0; otherwise the entry is picked by ModelCode through the ValueMember binding.
	/// </summary>
	public void SelectModel(Model model)
	{
		if (model == null)
		{
			return;
		}

		List<Model> list = GetModelsByProductName(model.ProductName);

		_modelListBox.DisplayMember = StringDecoder.LookupString(1399862502);

		_modelListBox.ValueMember = StringDecoder.LookupString(1399862512);

		_modelListBox.DataSource = list;

		if (list.Count == 1)
		{
			_modelListBox.Enabled = false;
			_modelListBox.SelectedIndex = 0;
		}
		else
		{
			_modelListBox.Enabled = true;
			_modelListBox.SelectedValue = model.ModelCode;
		}
	}

	public string GetSelectedFrequencyName()
	{
		return (_regionListBox.SelectedItem as FrequencyRange)?.Name;
	}

	/// <summary>
	/// FindString matches the start of an item's display text, case-insensitively, and returns the
	/// first hit; when nothing matches, the current selection is kept.
	/// </summary>
	public void SelectFrequency(string code)
	{
		int index = _regionListBox.FindString(code);

		if (index != -1)
		{
			_regionListBox.SelectedIndex = index;
		}
	}

	public int GetOptionBits()
	{
		return GetFunctionCode();
	}

	/// <summary>
	/// If the "none" entry is selected, the catalog lookup uses the bits from the check boxes
	/// instead. Example: GPS and MPower checked gives 1|4 = 5, so the catalog entry with code 5 is
	/// returned. Models without option functions return null.
	/// </summary>
	public OptionalFunction GetOptionalFunction()
	{
		if (GetSelectedModel().HasOptionFunction)
		{
			int option = (int)_funcList.SelectedValue;

			if (option == NoneFunctionCode)
			{
				option = GetFunctionCode();
			}

			return _optionalFunctionCatalog.GetByCode(option);
		}

		return null;
	}

	/// <summary>
	/// -1 when no region is selected.
	/// </summary>
	public int GetFrequencyIndex()
	{
		return _regionListBox.SelectedIndex;
	}

	public int GetModelIndex()
	{
		return _modelListBox.SelectedIndex;
	}

	public bool IsReady()
	{
		return true;
	}

	public void SetOptionsEnabled(bool enabled)
	{
		EnableContentChange(enabled);
	}

	/// <summary>
	/// Passing true disables the model list.
	/// </summary>
	public void SetModelSelectorLocked(bool enabled)
	{
		_modelListBox.Enabled = !enabled;
	}

	/// <summary>
	/// Any exception while loading leaves the control partly set up; its message is shown to the
	/// user.
	/// </summary>
	void ModelSelectionControl_Load(object sender, EventArgs e)
	{
		try
		{
			// The function list's members are set before the model list is bound, because binding
			// and selecting index 0 raise the model handler, which fills the function list.
			_funcList.ValueMember = StringDecoder.LookupString(1399862400);

			_funcList.DisplayMember = StringDecoder.LookupString(1399862426);

			_modelLabel.Text = string.Format(StringDecoder.LookupString(1399862446), ResourceStrings.zh[StringDecoder.LookupString(1399862432)]);

			_productNameLabel.Text = string.Format(StringDecoder.LookupString(1399862446), ResourceStrings.zh[StringDecoder.LookupString(1399862459)]);

			_regionLabel.Text = string.Format(StringDecoder.LookupString(1399862446), ResourceStrings.zh[StringDecoder.LookupString(1399863118)]);

			_funcLabel.Text = string.Format(StringDecoder.LookupString(1399862446), ResourceStrings.zh[StringDecoder.LookupString(1399863105)]);

			_modelListBox.DisplayMember = StringDecoder.LookupString(1399862502);

			_modelListBox.DataSource = _resources.GetModels();

			_modelListBox.SelectedIndex = 0;

			_gpsCheckBox.Text = string.Format(StringDecoder.LookupString(1399862446), ResourceStrings.zh[StringDecoder.LookupString(1399863124)]);

			_bluetoothCheckBox.Text = string.Format(StringDecoder.LookupString(1399862446), ResourceStrings.zh[StringDecoder.LookupString(1399863151)]);

			_mPowerCheckBox.Text = string.Format(StringDecoder.LookupString(1399862446), ResourceStrings.zh[StringDecoder.LookupString(1399863138)]);

			// Starts with the check boxes locked against clicks; only ChooseNoneFunction
			// re-enables AutoCheck.
			SetAutoCheck(false);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Returns a list holding only the first model whose ProductName matches, or null when none
	/// match.
	/// </summary>
	List<Model> GetModelsByProductName(string productName)
	{
		foreach (Model model in _resources.GetModels())
		{
			if (productName.Equals(model.ProductName))
			{
				List<Model> list = new List<Model>();

				list.Add(model);

				return list;
			}
		}

		return null;
	}

	void ModelList_SelectedIndexChanged(object sender, EventArgs e)
	{
		Model model = _modelListBox.SelectedItem as Model;

		if (model != null)
		{
			_selectedModel = model;

			// The region list is rebound before the delegates run, so the frequency handler
			// receives the region that is current for this model.
			_regionListBox.DataSource = _resources.GetFrequencyRanges();

			if (_regionListBox.SelectedItem == null)
			{
				_regionListBox.SelectedIndex = 0;
			}

			// The product-name row is hidden on every model change.
			_productNameLabel.Visible = _productNameList.Visible = false;

			if (model.HasOptionFunction)
			{

				List<KeyValuePair<int, string>> dataSource = new List<KeyValuePair<int, string>>();

				int optionCount = OptionalFunctionCatalog.Presets.Count;
				for (int i = 0; i < optionCount; i++)
				{
					var optionFunction = OptionalFunctionCatalog.Presets[i];

					dataSource.Add(new KeyValuePair<int, string>(optionFunction.CodeNumber, optionFunction.Description));
				}

				// The sentinel goes last, after every preset, with its text taken from the
				// resource table.
				dataSource.Add(new KeyValuePair<int, string>(NoneFunctionCode, string.Format(StringDecoder.LookupString(1399862446), ResourceStrings.zh[StringDecoder.LookupString(1399863157)])));

				_funcList.DataSource = dataSource;

				_funcLabel.Visible = _funcList.Visible = true;

				_gpsCheckBox.Visible = _bluetoothCheckBox.Visible = _mPowerCheckBox.Visible = true;

				// Height 170 leaves room for the function row and three check boxes; 60 fits only
				// the model and region rows.
				this.Size = new System.Drawing.Size(310, 170);
			}
			else
			{
				_funcLabel.Visible = _funcList.Visible = false;

				_gpsCheckBox.Visible = _bluetoothCheckBox.Visible = _mPowerCheckBox.Visible = false;

				this.Size = new System.Drawing.Size(310, 60);
			}

			if (_handlerSelectedModelChanged != null)
			{
				_handlerSelectedModelChanged(model.HasOptionFunction);
			}

			if (_selectedModelFreqRangeChanged != null)
			{
				_selectedModelFreqRangeChanged(model.ModelCode, _regionListBox.SelectedItem as FrequencyRange);
			}
		}
		else
		{
			_regionListBox.DataSource = null;
		}
	}

	void FuncList_SelectedIndexChanged(object sender, EventArgs e)
	{
		// _noneFunctionChosen is set by ChooseNoneFunction; leaving the "none" entry turns
		// AutoCheck back off, so the check boxes follow the chosen preset and the user cannot
		// toggle them.
		if (_noneFunctionChosen)
		{
			_noneFunctionChosen = false;

			SetAutoCheck(false);
		}

		// A null value, such as a list with no selection, falls back to the first entry before the
		// value is cast to int.
		var select = _funcList.SelectedValue;

		if (select == null)
		{
			_funcList.SelectedIndex = 0;
		}

		int value = (int)_funcList.SelectedValue;

		// Any value that matches no preset, which includes the sentinel, is treated as the "none"
		// case.
		bool hasNoneFunction = true;
		foreach (OptionalFunction item in OptionalFunctionCatalog.Presets)
		{
			if (value == item.CodeNumber)
			{
				hasNoneFunction = false;
				CheckOptionFunction(item);
			}
		}

		if (hasNoneFunction)
		{
			ChooseNoneFunction();
		}
		else
		{
			// With a preset chosen, the check boxes show its flags but stay disabled.
			_gpsCheckBox.Enabled = _bluetoothCheckBox.Enabled = _mPowerCheckBox.Enabled = false;
		}
	}

	void CheckOptionFunction(OptionalFunction option)
	{
		_gpsCheckBox.Checked = option.GPSFunction;

		_bluetoothCheckBox.Checked = option.BluetoothFunction;
		_mPowerCheckBox.Checked = option.MPowerFunction;
	}

	/// <summary>
	/// The flag is set here so that the next change in the function list turns AutoCheck back off.
	/// All three boxes are cleared, so the bits start from 0 until the user ticks them.
	/// </summary>
	void ChooseNoneFunction()
	{
		_noneFunctionChosen = true;

		SetAutoCheck(true);

		_gpsCheckBox.Enabled = _bluetoothCheckBox.Enabled = _mPowerCheckBox.Enabled = true;

		_gpsCheckBox.Checked = _bluetoothCheckBox.Checked = _mPowerCheckBox.Checked = false;
	}

	void SetAutoCheck(bool autoCheck)
	{
		_gpsCheckBox.AutoCheck = autoCheck;

		_bluetoothCheckBox.AutoCheck = autoCheck;
		_mPowerCheckBox.AutoCheck = autoCheck;
	}

	void EnableContentChange(bool enabled)
	{
		_modelListBox.Enabled = enabled;
		_regionListBox.Enabled = enabled;

		_funcList.Enabled = enabled;

		_gpsCheckBox.Enabled = enabled;
		_bluetoothCheckBox.Enabled = enabled;
		_mPowerCheckBox.Enabled = enabled;
	}

	/// <summary>
	/// For option models the last character of the model code is replaced by the ASCII character
	/// whose code is the function bits. Example: Bluetooth alone gives 2, so the final character
	/// becomes the character with code 2. Models without option functions return their code
	/// unchanged.
	/// </summary>
	string GetModifiedROMCode()
	{
		Model model = _modelListBox.SelectedItem as Model;
		// The region item is a FrequencyRange, as in the region handler; with no model or no region
		// selected this method returns null.
		string code = (_regionListBox.SelectedItem as FrequencyRange)?.Name;

		if (model != null && code != null)
		{
			string modelCode = model.ModelCode;

			if (model.HasOptionFunction)
			{
				int fcode = GetFunctionCode();
				string heading = modelCode.Substring(0, modelCode.Length - 1);

				return heading + Encoding.ASCII.GetString(new byte[] {(byte)fcode});
			}
			else
			{
				return modelCode;
			}
		}

		return null;
	}

	/// <summary>
	/// ORs one bit per checked box: GPS 1, Bluetooth 2, MPower 4, giving a result from 0 to 7.
	/// </summary>
	int GetFunctionCode()
	{
		int fcode = 0;

		if (_gpsCheckBox.Checked)
		{
			fcode |= GpsCode;
		}

		if (_bluetoothCheckBox.Checked)
		{
			fcode |= BluetoothCode;
		}

		if (_mPowerCheckBox.Checked)
		{
			fcode |= MPowerCode;
		}

		return fcode;
	}

	/// <summary>
	/// Listeners are notified only when both a model and a region are selected; clearing either
	/// sends nothing.
	/// </summary>
	void RegionCode_SelectedIndexChanged(object sender, EventArgs e)
	{
		Model model = _modelListBox.SelectedItem as Model;
		FrequencyRange region = _regionListBox.SelectedItem as FrequencyRange;

		if (model != null)
		{
			if (_selectedModelFreqRangeChanged != null)
			{
				if (region != null)
				{
					_selectedModelFreqRangeChanged(model.ModelCode, region);
				}
			}
		}
	}
}
