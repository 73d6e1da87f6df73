/// <summary>
/// Reads the build version that a contact's caller id carries in its top byte, above the 24-bit
/// id. From hardware version 2 on, that byte holds the version in its high nibble and the
/// sub-version in its low nibble; earlier hardware keeps only the version there.
/// </summary>
public sealed class ContactCallerTracker
{
    public void GetBuildVersion(uint callerId, ref int version, ref int subVersion, byte hardwareVersion)
    {
        int topByte = (int)(callerId >> 24);
        if (hardwareVersion >= 2)
        {
            version = topByte >> 4;
            subVersion = topByte & 0x0F;
        }
        else
        {
            version = topByte;
            subVersion = 0;
        }
    }
}
