/*
 * Drives the main form through its model combo box and checks that Context and the rebuilt menu
 * panel follow the choice.
 */
using System.Windows.Forms;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void ChoosingAnotherModelChangesTheContextAndTheMenuEntries()
    {
        using (MainForm form = Forms.ShowMainForm())
        {
            ComboBox models = Forms.Field<ComboBox>(Forms.Field<ModelSelectionControl>(form, "modelSelection"), "_modelListBox");
            Assert.Equal("Radio 100", form.Context.GetModel().ProductName);
            MenuSettingsPanel before = Forms.Field<MenuSettingsPanel>(form, "menuPanel");
            // Radio 100's menu setting lacks Phone and Radio 200's has it, so the phone-book box
            // is hidden first and then shown.
            Assert.False(Forms.Field<CheckBox>(before, "phoneBookCheck").Visible);

            models.SelectedIndex = 1;
            Application.DoEvents();

            Assert.Equal("Radio 200", form.Context.GetModel().ProductName);
            // The panel is read again because the handler replaces it with a new one.
            MenuSettingsPanel after = Forms.Field<MenuSettingsPanel>(form, "menuPanel");
            Assert.True(Forms.Field<CheckBox>(after, "phoneBookCheck").Visible);
        }
    }
}
