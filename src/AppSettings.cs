/// <summary>
/// The program's own settings. ModelSelectionControl holds one; none are read yet.
/// </summary>
public sealed class AppSettings
{
}
