using BFDX.Common;

namespace DM037_V2.PO
{
    /// <summary>
    /// The member names of a list item, for DisplayMember and ValueMember.
    /// </summary>
    public static class VDataMessage
    {
        public const string Text = nameof(ListItem.Text);
        public const string Value = nameof(ListItem.Key);
    }
}
