namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// The file-select map's navigation, which Core's state-graph registration names; the map
/// screen moves through its <see cref="FileSelectMapNavigationPhase"/>s in
/// <see cref="FileSelectMapMenuState"/>.
/// </summary>
internal static partial class FileSelectMapNavigation;
