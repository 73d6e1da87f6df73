/*
 * Builds the key and text pairs for selection lists: contacts, quick messages, preset messages,
 * actions, pulse times, and two fixed tables of types and responses. The static tables pair keys
 * with text ids. StringDecoder.LookupString turns each id into a string, which is then looked up
 * in ResourceStrings.Texts for display. Several lists lead with a fixed entry (key 65535 or 255)
 * that uses the same text. GetActionItems and GetFilteredItems build on GetItemsForType and
 * GetResponseItems, and IndexOfKey finds a key's position in a returned list.
 */
using System.Collections.Generic;
using DM037_V2.Model;
using BFDX.Common;

public sealed class ListItemSource
{
 /// <summary>
 /// TypeKeys and TypeTextIds run in parallel: both hold 54 entries, and entry i of one pairs with
 /// entry i of the other, so a new key needs a text id at the same position.
 /// </summary>
 private static readonly int[] TypeKeys =
 {
  0, 1, 2, 3, 4, 5, 7, 8, 9, 13, 14, 15, 17, 18, 19, 20, 21, 22, 23, 24, 26, 27,
  31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45,
  50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 62, 63, 64, 100, 101, 102
 };

 private static readonly int[] TypeTextIds =
 {
  1399908169, 1399908188, 1399908183, 1399908202, 1399908221, 1399908208, 1399908107, 1399908126, 1399908113,
  1399908132, 1399908159, 1399908146, 1399908293, 1399908312, 1399908307, 1399908326, 1399908345, 1399908236,
  1399908231, 1399908250, 1399908269, 1399908256, 1399908283, 1399907918, 1399907905, 1399907924, 1399907951,
  1399907938, 1399907957, 1399855390, 1399907848, 1399907843, 1399907862, 1399907881, 1399907900, 1399907895,
  1399908042, 1399908061, 1399908048, 1399908075, 1399908094, 1399908081, 1399907972, 1399907999, 1399907986,
  1399908005, 1399867805, 1399908024, 1399908019, 1399906630, 1399869150, 1399906649, 1399906668, 1399906663
 };

 /// <summary>
 /// Each of the 51 rows holds an id decoded into the item key and an id for its text.
 /// GetResponseItems picks rows 1, 2, 9, 39 and 50 by position, so inserting or reordering rows
 /// changes which items it drops.
 /// </summary>
 private static readonly int[,] ResponseIds =
 {
  { 1399861365, 1399908169 }, { 1399861248, 1399908188 }, { 1399861472, 1399908183 }, { 1399861491, 1399908202 },
  { 1399857323, 1399908221 }, { 1399857315, 1399908208 }, { 1399880645, 1399908107 }, { 1399875958, 1399908126 },
  { 1399875854, 1399908113 }, { 1399875648, 1399906682 }, { 1399875693, 1399906578 }, { 1399875704, 1399908132 },
  { 1399875589, 1399908159 }, { 1399875602, 1399908146 }, { 1399870802, 1399908293 }, { 1399870827, 1399908312 },
  { 1399870844, 1399908307 }, { 1399870837, 1399908326 }, { 1399870734, 1399908345 }, { 1399870727, 1399908236 },
  { 1399870744, 1399908231 }, { 1399870737, 1399908250 }, { 1399870868, 1399908269 }, { 1399870893, 1399908256 },
  { 1399870552, 1399908283 }, { 1399870545, 1399907918 }, { 1399870570, 1399907905 }, { 1399906597, 1399907924 },
  { 1399906622, 1399907951 }, { 1399906615, 1399907938 }, { 1399906760, 1399907957 }, { 1399906753, 1399855390 },
  { 1399906778, 1399907848 }, { 1399906771, 1399907843 }, { 1399906788, 1399907862 }, { 1399906813, 1399907881 },
  { 1399858097, 1399907900 }, { 1399857738, 1399907895 }, { 1399906806, 1399908042 }, { 1399906573, 1399908061 },
  { 1399888629, 1399908048 }, { 1399888513, 1399908075 }, { 1399888557, 1399908094 }, { 1399906703, 1399908081 },
  { 1399888550, 1399907972 }, { 1399906688, 1399907999 }, { 1399906713, 1399907986 }, { 1399906706, 1399908005 },
  { 1399906731, 1399855410 }, { 1399906748, 1399873808 }, { 1399906566, 1399906591 }
 };

 /// <summary>
 /// Pulse times in milliseconds; a telemetry slot's usPulseTime holds the index.
 /// </summary>
 private static readonly int[] PulseTimes = { 100, 200, 500, 1000, 2000 };

 /// <summary>
 /// This instance is used only for FilterText on contact names; the other display texts come from
 /// the static ResourceStrings.Texts.
 /// </summary>
 private ResourceStrings resourceStrings = new ResourceStrings();
 public ListItemSource()
 {

 }
 //联系人列表
 public IList<ListItem> GetContactItems(AppContext context)
 {
	 IList<ListItem> items = new List<ListItem>();
     // The leading entry has key "65535", and contacts with that id are skipped below so the key
     // appears only once.
     items.Add(new ListItem(65535.ToString(), ResourceStrings.Texts[StringDecoder.LookupString(1399861466)]));

     // These are declared outside the loop and passed by ref, so each check reads whatever
     // GetBuildVersion leaves in them for the current contact.
     int version = 0;
     int subVersion = 0;
     ContactCallerTracker tracker = new ContactCallerTracker();
     foreach (DBT_DCONTACT contact in context.GetContacts())
     {
         if (contact.usContactId != 65535)
         {
             tracker.GetBuildVersion(contact.ulCallerId, ref version, ref subVersion, context.GetDeviceInfo().HightVer);

             // Contacts whose build version comes out as 3 are left out of the list.
             if (version != 3)
             {
                 items.Add(new ListItem(contact.usContactId.ToString(), this.resourceStrings.FilterText(contact.strName)));
             }
         }
     }
     return items;
 }
 //快捷短信
 public IList<ListItem> GetDefaultItems()
 {
	 IList<ListItem> items = new List<ListItem>()
     {
	  new ListItem(255.ToString(), ResourceStrings.Texts[StringDecoder.LookupString(1399861466)])
     };
     // Yields keys "0" to "4", each with the label followed by 1 to 5; for example, ucLoop 0 gives
     // key "0" with suffix "1".
     for (int ucLoop = 0; ucLoop < 5; ucLoop++)
     {
         items.Add(new ListItem(ucLoop.ToString(), ResourceStrings.Texts[StringDecoder.LookupString(1399907510)] + (ucLoop + 1).ToString()));
     }
     return items;
 }
 //预设短信列表
 public IList<ListItem> GetPresetSmsItems(AppContext context)
 {
     SmsTextFormatter formatter = new SmsTextFormatter();
     IList<ListItem> items = new List<ListItem>();
     // Unlike the other lists, this one has no leading entry, and ids of 255 are skipped.
     foreach (DBT_PRESET_SMS sms in context.GetPresetSms())
     {
         if (sms.ucSmsId != 255)
         {
             items.Add(new ListItem(sms.ucSmsId.ToString(), formatter.Format(sms.strContent)));
         }
     }
     return items;
 }

 //动作列表
 public IList<ListItem> GetActionItems(byte feature)
 {
  // Key 255 (no action) leads, followed by the type list for this feature.
  List<ListItem> items = new List<ListItem>()
  {
   new ListItem(255.ToString(), ResourceStrings.Texts[StringDecoder.LookupString(1399861466)])
  };
  // The byte is cast straight to ListKind, and only Kind16 changes what GetItemsForType returns.
  items.AddRange(GetItemsForType((ListKind)feature));
  return items;
 }
 //脉冲时间
 public IList<ListItem> GetPulseTimeItems()
 {
  IList<ListItem> items = new List<ListItem>();
  for (int i = 0; i < PulseTimes.Length; i++)
  {
   // The key is the index, not the time; for example, key "2" shows "500 ms", matching the index
   // stored in usPulseTime.
   items.Add(new ListItem(i.ToString(), PulseTimes[i] + " ms"));
  }
  return items;
 }

 /// <summary>
 /// isResponse chooses between the two tables, and includeOptional and includeLast only affect the
 /// response list.
 /// </summary>
 public IList<ListItem> GetFilteredItems(ListKind kind, bool isResponse, bool includeOptional, bool includeLast)
 {
  if (isResponse)
  {
   return GetResponseItems(kind, includeOptional, includeLast);
  }
  return GetItemsForType(kind);
 }

 public IList<ListItem> GetItemsForType(ListKind kind)
 {
  List<ListItem> items = new List<ListItem>();
  for (int i = 0; i < TypeKeys.Length; i++)
  {
   items.Add(new ListItem(TypeKeys[i].ToString(), ResourceStrings.Texts[StringDecoder.LookupString(TypeTextIds[i])]));
  }
  // For Kind16, every item whose key equals the decoded id is removed.
  if (kind == ListKind.Kind16)
  {
   int index = 0;
   // index only advances when nothing was removed, so after the list shifts, adjacent matches are
   // not skipped.
   while (index < items.Count)
   {
    if (items[index].Key == StringDecoder.LookupString(1399875704))
    {
     items.Remove(items[index]);
    }
    else
    {
     index++;
    }
   }
  }
  return items;
 }

 private IList<ListItem> GetResponseItems(ListKind kind, bool includeOptional, bool includeLast)
 {
  List<ListItem> items = new List<ListItem>();
  for (int i = 0; i < ResponseIds.GetLength(0); i++)
  {
   items.Add(new ListItem(StringDecoder.LookupString(ResponseIds[i, 0]), ResourceStrings.Texts[StringDecoder.LookupString(ResponseIds[i, 1])]));
  }
  // References are taken before any removal because Remove shifts positions; removing by index one
  // after another would hit the wrong rows.
  ListItem kindItemA = items[1];
  ListItem kindItemB = items[2];
  ListItem optionalItemA = items[9];
  ListItem optionalItemB = items[39];
  ListItem lastItem = items[50];
  if (!includeOptional)
  {
   items.Remove(optionalItemA);
   items.Remove(optionalItemB);
  }
  if (!includeLast)
  {
   items.Remove(lastItem);
  }
  // Rows 1 and 2 stay only for Kind2 and Kind3.
  if (kind != ListKind.Kind2 && kind != ListKind.Kind3)
  {
   items.Remove(kindItemA);
   items.Remove(kindItemB);
  }
  return items;
 }

 public int IndexOfKey(List<ListItem> items, string key)
 {
  // found starts at 0, so a missing key gives the same result as a match on the first item; with
  // duplicate keys, the first match wins.
  int found = 0;
  for (int index = 0; index < items.Count; index++)
  {
   if (items[index].Key == key)
   {
    found = index;
    break;
   }
  }
  return found;
 }
}
