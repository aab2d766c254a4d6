using System.Collections.Generic;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// The retained area-block readings for one room placement (ROMHACKING.md 4.5.2).
///
/// An area-block reading is the pair (area, block-type). Retention is an expansion
/// of retained meaning: several areas are in play at once because the CRE tileset
/// is global and one level-data tileset spans every layer, so ordinary surfaces can
/// carry multi-area meaning, and projecting to a character-dependent configuration
/// too early (2.1.2) would lose that meaning. Retention obeys routing truth
/// (2.1.4): a normal solid buries its existing area readings beneath its new ones,
/// and slope fill adds unresolved routes without removing the existing reading.
///
/// Two fields recording conclusive room-specific routing accompany the area list.
/// Without them a reading would be a bare list and projection would have to guess
/// which member settled the placement.
/// </summary>
/// <param name="Areas">
/// The ordered list of areas in play, first questionable area first. Ordering is
/// the ordering the loader installed, which expandable mechanisms such as door
/// path selection depend on (Door-Selector-Mechanism.md - the first questionable
/// block is examined first).
/// </param>
/// <param name="Unresolved">
/// The area-independent readings, computed AT MOST ONCE per logical block
/// placement (ROMHACKING.md 4.1.1, 4.1.5). They are not rebuilt per area and
/// never reflect special-block behaviour or special-air replacement.
/// </param>
public sealed partial record AreaBlockReadings(
  IReadOnlyList<AreaId> Areas,
  RoomBlockReadings Unresolved,
  SpecialBlockReaction Special,
  SpecialAirReaction SpecialAir
  )
  : IStateGraphNode
{
  /// <summary>
  /// The full readings with any room-specific routing already applied: the
  /// area-independent readings overlaid with the special-block reaction and the
  /// special-air replacement. Equal to the unresolved readings when neither
  /// applies.
  /// </summary>
  public RoomBlockReadings Readings => Unresolved with
    {
      Special = Special,
      SpecialAir = SpecialAir,
      ResolvedByArea = false
    };
}
