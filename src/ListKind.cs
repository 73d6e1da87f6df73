/// <summary>
/// Which type list ListItemSource builds; the value is the feature number.
/// </summary>
public enum ListKind
{
    Kind2 = 2,
    Kind3 = 3,
    Kind16 = 16
}
