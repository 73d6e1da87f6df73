/// <summary>
/// Gives a preset SMS's text from its UTF-16 content field.
/// </summary>
public sealed class SmsTextFormatter
{
    public string Format(byte[] content)
    {
        return ResourceStrings.TextOf(content, System.Text.Encoding.Unicode);
    }
}
