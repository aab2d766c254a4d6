/*
 * Maps each color and side of a downward gate trigger to its definition: the terrain drawn once
 * for that trigger, the projectile families that set it off, and, for every color but blue, the
 * rejected-shot sound taken from the gate definitions. The table holds eight entries, four colors
 * with a left and a right variant each. The two sides of a color differ only in the draw they use.
 * The shot rules and sound always match between the two sides.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

// Looking a trigger up answers which shots set it off, and which sound a
// rejected shot makes.
[StateGraphCatalog]
internal static partial class DownwardGateTriggerDefinitions
{
    /// <summary>
    /// The dictionary is built once by the static initializer and is exposed only through the
    /// read-only interface. The shot rules form a ladder. Blue accepts every family except power
    /// bombs. Red accepts missiles and super missiles. Green accepts only super missiles. Yellow
    /// accepts only power bombs, so blue and yellow are exact complements. For example, a missile
    /// hitting the green left trigger is outside Only(SuperMissile), so that entry offers
    /// RejectedShotSound, while the same missile on red left is allowed. Blue omits RejectionSound,
    /// so a power bomb on blue gets the default null.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerDefinitions")]
    [StateGraph]
    internal static IReadOnlyDictionary<DownwardGateTrigger, DownwardGateTriggerDefinition> Triggers { get; } =
        new Dictionary<DownwardGateTrigger, DownwardGateTriggerDefinition>
        {
            [new(DownwardGateTriggerColor.Blue, HorizontalDirection.Left)] = new(
                Change: TerrainChange.DrawnOnce(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.TriggerBlueLeft)),
                SetOffBy: DownwardGateTriggerShots.AllBut(SamusProjectileFamily.PowerBomb)),

            [new(DownwardGateTriggerColor.Blue, HorizontalDirection.Right)] = new(
                Change: TerrainChange.DrawnOnce(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.TriggerBlueRight)),
                SetOffBy: DownwardGateTriggerShots.AllBut(SamusProjectileFamily.PowerBomb)),

            [new(DownwardGateTriggerColor.Red, HorizontalDirection.Left)] = new(
                Change: TerrainChange.DrawnOnce(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.TriggerRedLeft)),
                SetOffBy: DownwardGateTriggerShots.Only(SamusProjectileFamily.Missile, SamusProjectileFamily.SuperMissile),
                RejectionSound: DownwardGateDefinitions.RejectedShotSound),

            [new(DownwardGateTriggerColor.Red, HorizontalDirection.Right)] = new(
                Change: TerrainChange.DrawnOnce(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.TriggerRedRight)),
                SetOffBy: DownwardGateTriggerShots.Only(SamusProjectileFamily.Missile, SamusProjectileFamily.SuperMissile),
                RejectionSound: DownwardGateDefinitions.RejectedShotSound),

            [new(DownwardGateTriggerColor.Green, HorizontalDirection.Left)] = new(
                Change: TerrainChange.DrawnOnce(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.TriggerGreenLeft)),
                SetOffBy: DownwardGateTriggerShots.Only(SamusProjectileFamily.SuperMissile),
                RejectionSound: DownwardGateDefinitions.RejectedShotSound),

            [new(DownwardGateTriggerColor.Green, HorizontalDirection.Right)] = new(
                Change: TerrainChange.DrawnOnce(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.TriggerGreenRight)),
                SetOffBy: DownwardGateTriggerShots.Only(SamusProjectileFamily.SuperMissile),
                RejectionSound: DownwardGateDefinitions.RejectedShotSound),

            [new(DownwardGateTriggerColor.Yellow, HorizontalDirection.Left)] = new(
                Change: TerrainChange.DrawnOnce(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.TriggerYellowLeft)),
                SetOffBy: DownwardGateTriggerShots.Only(SamusProjectileFamily.PowerBomb),
                RejectionSound: DownwardGateDefinitions.RejectedShotSound),

            [new(DownwardGateTriggerColor.Yellow, HorizontalDirection.Right)] = new(
                Change: TerrainChange.DrawnOnce(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.TriggerYellowRight)),
                SetOffBy: DownwardGateTriggerShots.Only(SamusProjectileFamily.PowerBomb),
                RejectionSound: DownwardGateDefinitions.RejectedShotSound),
        };
}
