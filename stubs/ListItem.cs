namespace BFDX.Common
{
    /// <summary>
    /// Small working replacement for the maker's list item: a key and the text a list shows for it.
    /// </summary>
    public class ListItem
    {
        public ListItem(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public string Key { get; set; }

        public string Text { get; set; }
    }
}
