/*
 * Checks the small helpers BitMasks.GetHighByte and IntHolder, and ValueHolder's Assign and Clone.
 * Each test sets up a value, makes one call and asserts the result.
 */
using Xunit;

public class HelperTests
{
    [Fact]
    public void GetHighByteKeepsOnlyTheHighByteAndTheSign()
    {
        // The top byte 0x12 of 0x12345678 stays, and the lower three bytes become zero, which
        // gives 0x12000000.
        Assert.Equal(0x12000000, (int)BitMasks.GetHighByte(0x12345678));
        // -5 is 0xFFFFFFFB, whose top byte 0xFF carries the sign bit, so the result stays
        // negative.
        Assert.True((int)BitMasks.GetHighByte(-5) < 0);
    }

    [Fact]
    public void IntHolderReadsZeroUntilSetValue()
    {
        IntHolder holder = new IntHolder();
        Assert.Equal(0, holder.GetValue());
        holder.SetValue(7);
        Assert.Equal(7, holder.GetValue());
    }

    [Fact]
    public void AssignCopiesTagAndValueAndReturnsItself()
    {
        ValueHolder source = new ValueHolder();
        source.Value("value");
        source.Tag("tag");
        ValueHolder target = new ValueHolder();

        Assert.Same(target, target.Assign(source));
        Assert.Equal("value", target.RawValue);
        Assert.Equal("tag", target.Tag());
    }

    [Fact]
    public void CloneGivesAnEqualHolderSharingTheContent()
    {
        ValueHolder holder = new ValueHolder();
        object content = new object();
        holder.RawValue = content;
        holder.Tag(1);

        ValueHolder copy = (ValueHolder)holder.Clone();

        Assert.NotSame(holder, copy);
        // Clone keeps the same content object and does not copy it.
        Assert.Same(content, copy.Value());
        Assert.Equal(1, copy.Tag());
        Assert.Equal(ValueKind.Object, copy.Kind);
    }
}
