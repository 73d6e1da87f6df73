/// <summary>
/// Stand-in for the string decoder of the program's hidden strings. It decodes nothing: every id
/// reads as its own decimal text, so the program runs on placeholders.
/// </summary>
public static class StringDecoder
{
    public static string LookupString(int id)
    {
        return id.ToString();
    }
}
