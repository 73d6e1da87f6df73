using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reaches a control's private parts, as a user reaches them on the screen.
/// </summary>
static class Forms
{
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public static object Call(object owner, string name, params object[] args)
    {
        return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).Invoke(owner, args);
    }

    /// <summary>
    /// The program's main form, shown, with its events handled; setup fills its settings first.
    /// </summary>
    public static MainForm ShowMainForm(Action<AppContext> setup = null)
    {
        MainForm form = new MainForm();
        if (setup != null)
        {
            setup(form.Context);
        }
        form.Show();
        Application.DoEvents();
        return form;
    }
}
