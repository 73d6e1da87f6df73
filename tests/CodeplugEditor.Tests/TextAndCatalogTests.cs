/*
 * Checks the text helpers of ResourceStrings and two lookups: the translated catalog, the
 * fixed-size note field, the power-on password, and build versions read by hardware version.
 */
using System.Text;
using DM037_V2.Model;
using Xunit;

public class TextAndCatalogTests
{
    readonly ResourceStrings strings = new ResourceStrings();

    [Fact]
    public void CatalogReadsTheShippedPoFileAndAMissingKeyAsItself()
    {
        Assert.Equal("脈衝時間", ResourceStrings.zh["TELEMETRY_pulseTime"]);
        Assert.Equal("脈衝時間", ResourceStrings.Texts["TELEMETRY_pulseTime"]);
        // The number's own decimal text is expected back, matching the rule that a key missing
        // from the catalog returns itself.
        Assert.Equal("1399861466", ResourceStrings.Texts[StringDecoder.LookupString(1399861466)]);
    }

    [Fact]
    public void NoteRoundTripsThroughItsFieldAndALongerNoteIsCut()
    {
        // The field is 34 bytes at two bytes per character, so 17 characters fit, and a
        // 40-character note is cut to 17.
        byte[] field = strings.ToUnicodeField("備註 note", 34);
        Assert.Equal(34, field.Length);
        Assert.Equal("備註 note", strings.FilterText(field));

        Assert.Equal(new string('x', 17), strings.FilterText(strings.ToUnicodeField(new string('x', 40), 34)));
    }

    [Fact]
    public void PasswordReadsEmptyWhenUnsetAndAsItsCharactersWhenSet()
    {
        byte[] password = new DBT_GENERAL_SET().ucPowerOnPwd;
        Assert.Equal(string.Empty, strings.GetPasswordText(password));

        Encoding.ASCII.GetBytes("1234").CopyTo(password, 0);
        Assert.Equal("1234", strings.GetPasswordText(password));
    }

    [Fact]
    public void CallerIdGivesTheBuildVersionByHardwareVersion()
    {
        ContactCallerTracker tracker = new ContactCallerTracker();
        int version = 0;
        int subVersion = 0;

        // Hardware 1 reads the top byte 0x03 as version 3. Hardware 2 splits that byte into
        // version from the high nibble and sub-version from the low one, so 0x35 gives 3 and 5.
        tracker.GetBuildVersion(0x03000123, ref version, ref subVersion, 1);
        Assert.Equal(3, version);
        Assert.Equal(0, subVersion);

        tracker.GetBuildVersion(0x03000123, ref version, ref subVersion, 2);
        Assert.Equal(0, version);
        Assert.Equal(3, subVersion);

        tracker.GetBuildVersion(0x35000123, ref version, ref subVersion, 2);
        Assert.Equal(3, version);
        Assert.Equal(5, subVersion);
    }
}
