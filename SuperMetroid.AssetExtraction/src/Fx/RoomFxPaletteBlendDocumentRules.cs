/*
 * Lists the eight room-effect tints in one fixed order and maps each to its installed key,
 * rejecting any tint outside that list. The blend extractor and reader both walk this list, so it
 * sets the order and count of blend entries on both sides.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Fx;

public static partial class RoomFxPaletteBlendDocumentRules
{
    public static IEnumerable<RoomEffectTint> Ids
    {
        get
        {
            yield return RoomEffectTint.Lava;
            yield return RoomEffectTint.LandingSiteRain;
            yield return RoomEffectTint.IndigoMaridiaWater;
            yield return RoomEffectTint.WaterAndAcid;
            yield return RoomEffectTint.Fog;
            yield return RoomEffectTint.TealMaridiaWater;
            yield return RoomEffectTint.GreenMaridiaWater;
            yield return RoomEffectTint.PurpleMaridiaWater;
        }
    }

    public static string Key(RoomEffectTint id)
    {
        // Ids is re-enumerated on each call, so this check is a linear scan of at most eight
        // tints.
        if (!Ids.Contains(id))
            throw new InvalidDataException($"Room-FX palette blend {id} is not catalogued.");
        return RoomEffectTintKeys.Installed.Of(id);
    }
}
