/*
 * Builds the baby metroid's membrane shade from a pulse step, and exposes the Tourian corpse
 * shading used for its target colours.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Corpses.Artwork;

namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

public static partial class BabyMetroidShades
{
    public static PictureShade Membrane(BabyMetroidMembranePulse pulse)
    {
        return new PictureShade("shitroid-membrane", pulse.Step);
    }

    public static PictureShading InTargetColours => TourianCorpseShades.InBabyMetroidTargetColours;
}
