using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>Which glyph sits where on a name page.</summary>
/// <param name="Anchor">The glyph's slot on the page.</param>
/// <param name="Slot">The save that name belongs to.</param>
internal readonly partial record struct FileSelectPromptLetter(
    FileSelectAnchor Anchor,
    SaveSlot Slot) : IStateGraphNode;
