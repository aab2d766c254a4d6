namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// An unsigned 8.8 fixed-point word: the whole part in the high byte, the fraction in the low.
/// </summary>
internal readonly partial record struct Fixed88(ushort Value);
