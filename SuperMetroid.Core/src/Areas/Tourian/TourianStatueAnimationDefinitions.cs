/*
 * Holds the fixed definition of each of the four Tourian statues, keyed by statue so callers fetch
 * a table entry instead of building definitions. Each entry pairs the statue's grey-out story
 * event and colour effect with its boss area, cleared and grey shades, eye glow and position, and
 * first frame duration. The entries are built through the definition's internal constructor with
 * every required member set.
 */
using SuperMetroid.Core.Areas.Tourian.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Tourian;

public static partial class TourianStatueAnimationDefinitions
{
    /// <summary>
    /// Each entry's Statue must match its key, because the definition's Animation and Picture find
    /// artwork through that property and not through the table key; if the Ridley key held Statue =
    /// Phantoon, it would show Phantoon's artwork. Only Phantoon and Ridley name a GreyedSprite,
    /// while Kraid and Draygon set it to null. All four use DefeatedBosses.AreaBoss.
    /// FirstFrameDuration differs per statue, being 6, 10, 4 and 8 for Phantoon, Ridley, Kraid and
    /// Draygon.
    /// </summary>
    internal static readonly IdentityTable<TourianStatue, TourianStatueAnimationDefinition> Statues = new(new Dictionary<TourianStatue, TourianStatueAnimationDefinition>
    {
        [TourianStatue.Phantoon] = new()
        {
            Statue = TourianStatue.Phantoon,
            GreyEvent = StoryEvent.PhantoonStatueGrey,
            FirstFrameDuration = 6,
            BossArea = AreaId.WreckedShip,
            DefeatedBosses = DefeatedBosses.AreaBoss,
            ClearedShade = TourianStatueShades.PhantoonCleared,
            Eye = new(Position: new(132, 144), Glow: TourianStatueShades.PhantoonEyeGlow),
            ColourEffect = ColourEffectId.GreyOutTourianStatuePhantoon,
            GreyedSprite = TourianSpriteStatue.Phantoon,
            GreyShade = TourianStatueShades.PhantoonGrey
        },
        [TourianStatue.Ridley] = new()
        {
            Statue = TourianStatue.Ridley,
            GreyEvent = StoryEvent.RidleyStatueGrey,
            FirstFrameDuration = 10,
            BossArea = AreaId.Norfair,
            DefeatedBosses = DefeatedBosses.AreaBoss,
            ClearedShade = TourianStatueShades.RidleyCleared,
            Eye = new(Position: new(122, 81), Glow: TourianStatueShades.RidleyEyeGlow),
            ColourEffect = ColourEffectId.GreyOutTourianStatueRidley,
            GreyedSprite = TourianSpriteStatue.Ridley,
            GreyShade = TourianStatueShades.RidleyGrey
        },
        [TourianStatue.Kraid] = new()
        {
            Statue = TourianStatue.Kraid,
            GreyEvent = StoryEvent.KraidStatueGrey,
            FirstFrameDuration = 4,
            BossArea = AreaId.Brinstar,
            DefeatedBosses = DefeatedBosses.AreaBoss,
            ClearedShade = TourianStatueShades.KraidCleared,
            Eye = new(Position: new(104, 114), Glow: TourianStatueShades.KraidEyeGlow),
            ColourEffect = ColourEffectId.GreyOutTourianStatueKraid,
            GreyedSprite = null,
            GreyShade = TourianStatueShades.KraidGrey
        },
        [TourianStatue.Draygon] = new()
        {
            Statue = TourianStatue.Draygon,
            GreyEvent = StoryEvent.DraygonStatueGrey,
            FirstFrameDuration = 8,
            BossArea = AreaId.Maridia,
            DefeatedBosses = DefeatedBosses.AreaBoss,
            ClearedShade = TourianStatueShades.DraygonCleared,
            Eye = new(Position: new(158, 128), Glow: TourianStatueShades.DraygonEyeGlow),
            ColourEffect = ColourEffectId.GreyOutTourianStatueDraygon,
            GreyedSprite = null,
            GreyShade = TourianStatueShades.DraygonGrey
        }
    });
}
