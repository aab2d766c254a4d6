namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// The file-select map's reveal window, which Core's state-graph registration names; its
/// movement per area stands in <see cref="FileSelectMapWindowMotions"/>.
/// </summary>
internal static partial class FileSelectMapWindow;
