/*
 * Looks up, per Mother Brain death explosion style, how often explosions repeat, which anchor
 * offsets of an explosion group they use and which dust animation each gets; a request pairs one
 * offset with its animation and sound.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public readonly partial record struct MotherBrainDeathExplosionRequest(
    Offset16<RoomPixels> Offset,
    DustExplosionAnimation Animation,
    SoundRequest Sound);

internal sealed partial record MotherBrainDeathExplosionStyleDefinition(
    int IntervalUpdates,
    System.Func<MotherBrainDeathExplosionGroup, IReadOnlyList<Offset16<RoomPixels>>> Anchors,
    System.Func<int, DustExplosionAnimation> Animation);

internal static partial class MotherBrainDeathExplosionStyles
{
  /// <summary>
  /// Only Smoky and Mixed have entries. Smoky repeats every 0x10 (16) updates and always uses
  /// smoke, ignoring its int argument. Mixed repeats every 0x08 (8) updates, twice as often, and
  /// passes its int to a random chooser.
  /// </summary>
  private static readonly IdentityTable<MotherBrainDeathExplosionStyle, MotherBrainDeathExplosionStyleDefinition> Styles = new(
    new Dictionary<MotherBrainDeathExplosionStyle, MotherBrainDeathExplosionStyleDefinition>
    {
      [MotherBrainDeathExplosionStyle.Smoky] = new(
        IntervalUpdates: 0x10,
        Anchors: static group => group.Smoky,
        Animation: static _ => DustExplosionAnimation.Smoke),
      [MotherBrainDeathExplosionStyle.Mixed] = new(
        IntervalUpdates: 0x08,
        Anchors: static group => group.Mixed,
        Animation: MotherBrainRandomDefinitions.MixedDeathExplosionAnimation.Choose),
    });

  /// <summary>
  /// Returns the definition from the static table, so each call for a style reads the same stored
  /// entry.
  /// </summary>
  internal static MotherBrainDeathExplosionStyleDefinition Of(MotherBrainDeathExplosionStyle style) => Styles[style];
}
