namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// The file-select map's phase timings, which Core's state-graph registration names; the
/// values stand in <see cref="FileSelectMapDefinitions"/>.
/// </summary>
internal static partial class FileSelectMapPhaseDefinitions;
