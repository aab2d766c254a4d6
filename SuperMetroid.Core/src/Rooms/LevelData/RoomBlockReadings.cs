namespace SuperMetroid.Core.Rooms.LevelData;

using SuperMetroid.Core;

/// <summary>
/// How the blocks of a room react to shots, bombs, special blocks, spikes and grappling, together with
/// the room's slope geometry and extension offset.
/// </summary>
/// <remarks>
/// <para>Immutable: <see cref="Bombable"/>, <see cref="Special"/>, <see cref="SpecialAir"/>,
/// <see cref="Spike"/> and <see cref="Grapple"/> are <see langword="null"/> when the room has no such
/// reaction.</para>
/// </remarks>
public sealed partial record RoomBlockReadings(
  ShootableReaction Shootable,
  BombableReaction? Bombable,
  SpecialBlockReaction? Special,
  SpecialAirReaction? SpecialAir,
  SpikeReaction? Spike,
  GrappleReaction? Grapple,
  SlopeGeometry Slope,
  int ExtensionOffset,
  bool ResolvedByArea = false);
