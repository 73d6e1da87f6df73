using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The program's window: the model selection above two tabs, the menu settings and the telemetry
/// grid. All three work on the one AppContext, Context.
/// </summary>
public sealed class MainForm : Form
{
    public AppContext Context = new AppContext();
    ModelSelectionControl modelSelection = new ModelSelectionControl();
    TabPage menuPage = new TabPage("Menu");
    TabPage telemetryPage = new TabPage("Telemetry");
    MenuSettingsPanel menuPanel;

    public MainForm()
    {
        TabControl tabs = new TabControl();
        tabs.Dock = DockStyle.Fill;
        tabs.TabPages.Add(menuPage);
        tabs.TabPages.Add(telemetryPage);
        menuPage.AutoScroll = true;
        TelemetryGridControl telemetryGrid = new TelemetryGridControl(Context.GetTelemetry());
        telemetryGrid.Dock = DockStyle.Fill;
        telemetryPage.Controls.Add(telemetryGrid);
        modelSelection.Dock = DockStyle.Top;
        Controls.Add(tabs);
        Controls.Add(modelSelection);
        Text = "Radio settings";
        Size = new Size(1000, 800);
        modelSelection.AddOptionFunctionChangedHandler(ModelSelection_OptionFunctionChanged);
        ShowMenuPanel();
    }

    /// <summary>
    /// A new model is chosen: Context takes it with its option functions, and the menu panel
    /// follows it.
    /// </summary>
    void ModelSelection_OptionFunctionChanged(bool optionFunction)
    {
        Context.SetModel(modelSelection.GetSelectedModel(), modelSelection.GetOptionalFunction());
        ShowMenuPanel();
    }

    /// <summary>
    /// Builds the menu panel again on Context's menu record, so that the edits already made stay.
    /// </summary>
    void ShowMenuPanel()
    {
        if (menuPanel != null)
        {
            menuPanel.Dispose();
        }
        menuPanel = new MenuSettingsPanel(Context, Context.GetMenu());
        menuPage.Controls.Add(menuPanel);
    }
}
