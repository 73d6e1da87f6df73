/// <summary>
/// Wraps one mutable int, which starts at zero, behind get and set methods.
/// </summary>
internal sealed class IntHolder
{
    private int value;
    public int GetValue()
    {
        return value;
    }

    public void SetValue(int newValue)
    {
        value = newValue;
    }
}
