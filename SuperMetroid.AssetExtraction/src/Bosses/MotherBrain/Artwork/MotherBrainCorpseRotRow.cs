using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

[StateGraph]
public readonly partial record struct MotherBrainCorpseRotRow(
    [StateGraph]
    int Row,
    [StateGraph]
    int FirstColumn,
    [StateGraph]
    int ColumnCount)
    : IStateGraphNode;
