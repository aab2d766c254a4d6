using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

[StateGraph]
public readonly partial record struct MotherBrainCorpseRotRow(
    [StateField]
    int Row,
    [StateField]
    int FirstColumn,
    [StateField]
    int ColumnCount)
    : IStateGraphNode;
