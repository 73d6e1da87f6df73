/*
 * Checks the items that ListItemSource builds for the combo boxes: the lists of contacts,
 * defaults, preset SMS, types and actions, and the search for a key. The contact and SMS lists
 * read from an AppContext filled here, and item keys are compared as decimal text. The
 * response-list test builds the full list with every flag on, then checks that each flag removes
 * entries by their positions in that list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BFDX.Common;
using DM037_V2.Model;
using Xunit;

public class ListItemSourceTests
{
    readonly ListItemSource lists = new ListItemSource();

    static DBT_DCONTACT Contact(ushort id, uint callerId, string name)
    {
        DBT_DCONTACT contact = new DBT_DCONTACT();
        contact.usContactId = id;
        contact.ulCallerId = callerId;
        // The name fills the start of the 32-byte field and the rest stays zero, so FilterText
        // stops right after it.
        Encoding.Unicode.GetBytes(name).CopyTo(contact.strName, 0);
        return contact;
    }

    static string[] Keys(IEnumerable<ListItem> items)
    {
        return items.Select(item => item.Key).ToArray();
    }

    [Fact]
    public void ContactItemsLeadWith65535AndSkipThatIdAndVersion3()
    {
        AppContext context = new AppContext();
        context.GetContacts().Add(Contact(1, 100, "Base"));
        context.GetContacts().Add(Contact(65535, 101, "All"));
        context.GetContacts().Add(Contact(2, 0x03000102, "Old build"));
        context.GetContacts().Add(Contact(3, 103, "Car"));

        IList<ListItem> items = lists.GetContactItems(context);

        // The lead key 65535 comes first, then ids 1 and 3 in stored order. The stored id 65535
        // and the contact with top byte 3 are left out.
        Assert.Equal(new[] { "65535", "1", "3" }, Keys(items));
        Assert.Equal("Base", items[1].Text);
    }

    [Fact]
    public void DefaultItemsLeadWith255ThenFiveEntriesShowing1To5()
    {
        IList<ListItem> items = lists.GetDefaultItems();

        // After 255, the keys run 0 to 4 while their texts end in 1 to 5, one more than the key.
        Assert.Equal(new[] { "255", "0", "1", "2", "3", "4" }, Keys(items));
        Assert.EndsWith("1", items[1].Text);
        Assert.EndsWith("5", items[5].Text);
    }

    [Fact]
    public void PresetSmsItemsSkipId255()
    {
        AppContext context = new AppContext();
        foreach (byte id in new byte[] { 1, 255, 2 })
        {
            DBT_PRESET_SMS sms = new DBT_PRESET_SMS();
            sms.ucSmsId = id;
            Encoding.Unicode.GetBytes("text " + id).CopyTo(sms.strContent, 0);
            context.GetPresetSms().Add(sms);
        }

        IList<ListItem> items = lists.GetPresetSmsItems(context);

        Assert.Equal(new[] { "1", "2" }, Keys(items));
        Assert.Equal("text 2", items[1].Text);
    }

    [Fact]
    public void TypeListHoldsEveryTypeKey()
    {
        IList<ListItem> items = lists.GetFilteredItems(ListKind.Kind2, false, false, false);

        // With every flag off, all 54 type keys appear, from "0" to "102".
        Assert.Equal(54, items.Count);
        Assert.Equal("0", items[0].Key);
        Assert.Equal("102", items[53].Key);
    }

    [Fact]
    public void ResponseListFiltersEachEntryByItsPosition()
    {
        string[] all = Keys(lists.GetFilteredItems(ListKind.Kind2, true, true, true));
        Assert.Equal(51, all.Length);

        // Each case removes entries by their positions in the full list of 51: Kind3 with the
        // second flag off drops positions 9 and 39.
        Assert.Equal(all.Where((key, i) => i != 9 && i != 39), Keys(lists.GetFilteredItems(ListKind.Kind3, true, false, true)));
        Assert.Equal(all.Where((key, i) => i != 50), Keys(lists.GetFilteredItems(ListKind.Kind2, true, true, false)));
        Assert.Equal(all.Where((key, i) => i != 1 && i != 2), Keys(lists.GetFilteredItems(ListKind.Kind16, true, true, true)));
    }

    [Fact]
    public void IndexOfKeyFindsTheFirstMatchAndGivesZeroForAMissingKey()
    {
        List<ListItem> items = new List<ListItem>(lists.GetDefaultItems());

        // Key "3" comes after 255, 0, 1 and 2, so its index is 4.
        Assert.Equal(4, lists.IndexOfKey(items, "3"));
        // A missing key gives 0, the same index as the first item.
        Assert.Equal(0, lists.IndexOfKey(items, "missing"));
    }

    [Fact]
    public void ActionItemsLeadWith255ThenTheTypeList()
    {
        IList<ListItem> items = lists.GetActionItems(1);

        Assert.Equal("255", items[0].Key);
        Assert.Equal(Keys(lists.GetItemsForType((ListKind)1)), Keys(items.Skip(1)));
    }
}
