namespace SuperMetroid.Core.Saves;

/// <summary>
/// The save file's JSON codec, which Core's state-graph registration names; the save
/// documents are written and read with the options of <see cref="SaveJson"/>.
/// </summary>
internal static partial class GameSaveJsonCodec;
