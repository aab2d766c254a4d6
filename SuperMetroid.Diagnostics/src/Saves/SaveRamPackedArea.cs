namespace SuperMetroid.Diagnostics.Saves;

/// <summary>
///     One packed area of the save RAM: where it sits in the save and the bytes of its planes.
/// </summary>
public sealed record SaveRamPackedArea(int SaveOffset, IReadOnlyList<int> PlaneBytes);
