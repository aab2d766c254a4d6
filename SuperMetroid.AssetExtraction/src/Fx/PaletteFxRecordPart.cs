using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>One part of a palette-fx frame: <paramref name="Count" /> colours, written if not skipped.</summary>
[StateGraph]
internal readonly partial record struct PaletteFxRecordPart(bool Skip, int Count);
