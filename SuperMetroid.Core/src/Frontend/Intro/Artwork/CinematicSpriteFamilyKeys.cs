/*
 * Maps each cinematic sprite family to the text label that CinematicSpriteSheet.FrameName puts
 * before the dot of a sheet frame name, such as "IntroCaret" followed by "." and the pose label.
 * The sheet is then asked for the rectangle stored under that joined name. Changing a string here
 * changes which rectangle is drawn for that family, so each label must match the frame names in
 * the decoded sheet.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Intro.Artwork;

internal static partial class CinematicSpriteFamilyKeys
{
    /// <summary>
    /// Each label spells its enum member's name exactly. A family needs an entry in this dictionary
    /// for FrameName to build its frame names. When adding a family, add its label here along with
    /// its frames in the sheet.
    /// </summary>
    internal static InstalledKeys<CinematicSpriteFamily> Installed { get; } = new(new Dictionary<CinematicSpriteFamily, string>
    {
        [CinematicSpriteFamily.IntroDiscoveryActor] = "IntroDiscoveryActor",
        [CinematicSpriteFamily.IntroEggEffect] = "IntroEggEffect",
        [CinematicSpriteFamily.IntroRinka] = "IntroRinka",
        [CinematicSpriteFamily.IntroScientist] = "IntroScientist",
        [CinematicSpriteFamily.IntroMotherBrain] = "IntroMotherBrain",
        [CinematicSpriteFamily.IntroMotherBrainExplosion] = "IntroMotherBrainExplosion",
        [CinematicSpriteFamily.IntroCaret] = "IntroCaret",
        [CinematicSpriteFamily.IntroNextPageArrow] = "IntroNextPageArrow",
        [CinematicSpriteFamily.CeresFlight] = "CeresFlight",
        [CinematicSpriteFamily.CeresDestruction] = "CeresDestruction",
        [CinematicSpriteFamily.EndingCloud] = "EndingCloud",
        [CinematicSpriteFamily.EndingExplosion] = "EndingExplosion",
        [CinematicSpriteFamily.EndingCompletionText] = "EndingCompletionText",
        [CinematicSpriteFamily.EndingReward] = "EndingReward",
        [CinematicSpriteFamily.EndingLogo] = "EndingLogo",
        [CinematicSpriteFamily.EndingAnimalEscape] = "EndingAnimalEscape",
        [CinematicSpriteFamily.SamusAran] = "SamusAran",
        [CinematicSpriteFamily.SamusEffect] = "SamusEffect",
        [CinematicSpriteFamily.SamusPoses] = "SamusPoses",
        [CinematicSpriteFamily.ZebesRevealObjects] = "ZebesRevealObjects",
        [CinematicSpriteFamily.ZebesDestruction] = "ZebesDestruction",
        [CinematicSpriteFamily.Gunship] = "Gunship",
        [CinematicSpriteFamily.BackdropStars] = "BackdropStars",
        [CinematicSpriteFamily.CrateriaStars] = "CrateriaStars",
        [CinematicSpriteFamily.ScrollingDebris] = "ScrollingDebris",
        [CinematicSpriteFamily.ParticleField] = "ParticleField",
        [CinematicSpriteFamily.CrateriaSurfaceIntroLayer] = "CrateriaSurfaceIntroLayer",
        [CinematicSpriteFamily.OpeningParticleField] = "OpeningParticleField",
        [CinematicSpriteFamily.LandingStroke] = "LandingStroke",
        [CinematicSpriteFamily.TerminalJolt] = "TerminalJolt",
    });
}
