/// <summary>
/// Holds one object and always reports its kind as Object, with RawValue forwarding to the paired
/// Value methods. Assign takes another wrapper's tag and raw value and returns this holder; Clone
/// builds a new holder with the same tag.
/// </summary>
internal sealed class ValueHolder : ValueWrapper
{
    private object content;

    public object Value()
    {
        return content;
    }

    public void Value(object value)
    {
        content = value;
    }

    public override object RawValue
    {
        get
        {
            return Value();
        }
        set
        {
            Value(value);
        }
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Object;
        }
    }

    public override ValueWrapper Assign(ValueWrapper source)
    {
        Tag(source.Tag());
        Value(source.RawValue);
        return this;
    }

    public override ValueWrapper Clone()
    {
        // The copy shares the same content reference, so a mutable object stays shared between
        // both holders.
        ValueHolder copy = new ValueHolder();
        copy.Value(content);
        copy.Tag(Tag());
        return copy;
    }
}
