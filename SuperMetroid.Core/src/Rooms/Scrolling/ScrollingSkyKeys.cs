
namespace SuperMetroid.Core.Rooms.Scrolling;
/// <summary>Installed scrolling sky keys.</summary>
internal static partial class ScrollingSkyKeys
{
  /// <summary>Installed scrolling sky keys.</summary>
  internal static InstalledKeys<ScrollingSky> Installed { get; } = new(new Dictionary<ScrollingSky, string>
  {
    [ScrollingSky.Land] = "Land",
    [ScrollingSky.Ocean] = "Ocean",
  });
}
