namespace SuperMetroid.Core.Enemies.Hibashi;

using SuperMetroid.Core;

/// <summary>
/// Width defaults to Kept when omitted; equality compares all three fields.
/// </summary>
[StateGraph]
internal readonly partial record struct HibashiEruptionStep(int YOffset, int YRadius, HibashiStepWidth Width = HibashiStepWidth.Kept) : IStateGraphNode;
