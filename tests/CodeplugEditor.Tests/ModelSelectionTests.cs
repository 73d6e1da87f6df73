/*
 * Drives the model selector on a shown main form through its private combo and check boxes, read
 * by name with Forms.Field. It checks the region list, listener calls, codes, locking and option
 * bits that follow from those controls. The last two tests need no form and check the option
 * catalog and the GPS and Bluetooth rules of ResourceStrings directly.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;
using Xunit;

public class ModelSelectionTests
{
    static ModelSelectionControl Selector(MainForm form)
    {
        return Forms.Field<ModelSelectionControl>(form, "modelSelection");
    }

    [Fact]
    public void ChoosingAModelFillsTheRegionsAndTellsTheListeners()
    {
        using (MainForm form = Forms.ShowMainForm())
        {
            ModelSelectionControl selector = Selector(form);
            List<string> told = new List<string>();
            // Both handlers record into one list, so the assert below checks the order of calls as
            // well as their arguments: the option listener fires before the frequency listener.
            selector.AddOptionFunctionChangedHandler(option => told.Add("option " + option));
            selector.AddFrequencySelectionChangedHandler((code, region) => told.Add(code + " " + region.Name));

            // Setting SelectedIndex from code raises the same change handling as a user pick.
            // Model 1 has code R200 and three regions, and its first region is 400-470 MHz.
            Forms.Field<ComboBox>(selector, "_modelListBox").SelectedIndex = 1;

            Assert.Equal(3, Forms.Field<ComboBox>(selector, "_regionListBox").Items.Count);
            Assert.Equal(new[] { "option False", "R200 400-470 MHz" }, told);
        }
    }

    [Fact]
    public void ModelCodeAndRegionNameFollowTheChoice()
    {
        using (MainForm form = Forms.ShowMainForm())
        {
            ModelSelectionControl selector = Selector(form);
            Forms.Field<ComboBox>(selector, "_modelListBox").SelectedIndex = 1;
            Forms.Field<ComboBox>(selector, "_regionListBox").SelectedIndex = 1;

            Assert.Equal("R200", selector.GetModelCode());
            Assert.Equal("136-174 MHz", selector.GetSelectedFrequencyName());
        }
    }

    [Fact]
    public void SelectModelLocksTheSelectorOnTheMatchingModel()
    {
        using (MainForm form = Forms.ShowMainForm())
        {
            ModelSelectionControl selector = Selector(form);
            // A fresh ResourceStrings is used, yet the asserts use Assert.Same, so the selector
            // and the form's context must both end up holding this very instance.
            Model model = new ResourceStrings().GetModels()[1];

            selector.SelectModel(model);

            Assert.Same(model, selector.GetSelectedModel());
            Assert.False(Forms.Field<ComboBox>(selector, "_modelListBox").Enabled);
            Assert.Same(model, form.Context.GetModel());
        }
    }

    [Fact]
    public void SelectFrequencyChoosesTheRegionByName()
    {
        using (MainForm form = Forms.ShowMainForm())
        {
            ModelSelectionControl selector = Selector(form);

            // No model is chosen first, so the name is matched among the regions of the model the
            // form starts with, where it sits at index 2.
            selector.SelectFrequency("350-400 MHz");

            Assert.Equal(2, selector.GetFrequencyIndex());
            Assert.Equal("350-400 MHz", selector.GetSelectedFrequencyName());
        }
    }

    [Fact]
    public void OptionsAndModelSelectorCanBeLocked()
    {
        using (MainForm form = Forms.ShowMainForm())
        {
            ModelSelectionControl selector = Selector(form);
            ComboBox models = Forms.Field<ComboBox>(selector, "_modelListBox");

            // Disabling the options covers the model list as well as the region list and the three
            // option boxes. Locking the model selector leaves the region list usable.
            selector.SetOptionsEnabled(false);
            foreach (string name in new[] { "_modelListBox", "_regionListBox", "_funcList", "_gpsCheckBox", "_bluetoothCheckBox", "_mPowerCheckBox" })
            {
                Assert.False(Forms.Field<Control>(selector, name).Enabled);
            }

            selector.SetOptionsEnabled(true);
            selector.SetModelSelectorLocked(true);
            Assert.False(models.Enabled);
            Assert.True(Forms.Field<ComboBox>(selector, "_regionListBox").Enabled);
            selector.SetModelSelectorLocked(false);
            Assert.True(models.Enabled);
        }
    }

    [Fact]
    public void OptionBitsComeFromTheThreeBoxes()
    {
        using (MainForm form = Forms.ShowMainForm())
        {
            ModelSelectionControl selector = Selector(form);
            Forms.Field<CheckBox>(selector, "_gpsCheckBox").Checked = true;
            Forms.Field<CheckBox>(selector, "_mPowerCheckBox").Checked = true;
            // GPS is bit 1 and mPower is bit 4, so 1 + 4 = 5. Bluetooth adds bit 2, giving 7.
            Assert.Equal(5, selector.GetOptionBits());

            Forms.Field<CheckBox>(selector, "_bluetoothCheckBox").Checked = true;
            Assert.Equal(7, selector.GetOptionBits());
        }
    }

    [Fact]
    public void CatalogGivesAPresetByCodeAndOtherCodesAsFeatureBits()
    {
        OptionalFunctionCatalog catalog = new OptionalFunctionCatalog();
        Assert.Same(OptionalFunctionCatalog.Presets[0], catalog.GetByCode(OptionalFunctionCatalog.Presets[0].CodeNumber));

        // 6 is 2 + 4, so the returned option has Bluetooth and mPower set and GPS clear, the same
        // bit values GetOptionBits uses.
        OptionalFunction bits = catalog.GetByCode(6);
        Assert.False(bits.GPSFunction);
        Assert.True(bits.BluetoothFunction);
        Assert.True(bits.MPowerFunction);
    }

    [Fact]
    public void GpsAndBluetoothArePresentAsTheModelAndItsOptionSay()
    {
        ResourceStrings strings = new ResourceStrings();
        Model plain = strings.GetModels()[1];
        Model withOptions = strings.GetModels()[2];
        OptionalFunction gps = new OptionalFunctionCatalog().GetByCode(1);
        OptionalFunction bluetooth = new OptionalFunctionCatalog().GetByCode(2);

        // Model 1 lacks GPS with no option. Model 2 has GPS only when its option carries the GPS
        // bit.
        Assert.False(strings.HasGps(plain, null));
        Assert.True(strings.HasGps(withOptions, gps));
        Assert.False(strings.HasGps(withOptions, bluetooth));

        // Bluetooth needs the flag to be true. For model 1 the flag alone decides, while model 2
        // also needs an option with the Bluetooth bit.
        Assert.True(strings.HasBluetooth(plain, true, null));
        Assert.False(strings.HasBluetooth(plain, false, null));
        Assert.True(strings.HasBluetooth(withOptions, true, bluetooth));
        Assert.False(strings.HasBluetooth(withOptions, true, gps));
        Assert.False(strings.HasBluetooth(withOptions, false, bluetooth));
    }
}
