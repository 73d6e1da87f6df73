/// <summary>
/// Keeps only the top eight bits of an int, unshifted.
/// </summary>
internal static class BitMasks
{
    /// <summary>
    /// -16777216 is 0xFF000000, so the lower 24 bits are cleared.
    /// </summary>
    public static HighByte GetHighByte(int value) { return (HighByte)(value & -16777216); }
}
