/// <summary>
/// The high byte of a value, kept in place with its sign (see BitMasks.GetHighByte).
/// </summary>
internal enum HighByte
{
}
