namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Nothing in the pair marks which side faces right; the order of First and Second has no effect on
/// lookups.
/// </summary>
internal readonly partial record struct SamusPoseMirrorPair(SamusPoseId First, SamusPoseId Second);
