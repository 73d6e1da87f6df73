/// <summary>
/// Base of the value wrappers: the value and its kind come from the subclass, the tag is kept here.
/// </summary>
internal abstract class ValueWrapper
{
    private object tag;

    public abstract object RawValue { get; set; }

    public abstract ValueKind Kind { get; }

    public abstract ValueWrapper Assign(ValueWrapper source);

    public abstract ValueWrapper Clone();

    public object Tag()
    {
        return tag;
    }

    public void Tag(object value)
    {
        tag = value;
    }
}

internal enum ValueKind
{
    Object
}
