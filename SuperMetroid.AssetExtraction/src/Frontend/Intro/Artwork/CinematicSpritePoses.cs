/*
 * Maps each cinematic sprite family to the poses its frame definitions declare, drawing on intro,
 * Ceres and ending tables. Most families read the Pose of each frame definition through Poses.
 * Ceres destruction reads the Pose of each entry in its own frame list. The animal escape family
 * takes the keys of its sprite frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

internal static partial class CinematicSpritePoses
{
	/// <summary>
	/// An undefined family value, such as an integer cast to the enum, reaches the discard arm and
	/// throws ArgumentOutOfRangeException. The select is lazy, so definition tables are read only
	/// when the result is enumerated.
	/// </summary>
	internal static IEnumerable<CinematicSpritePose> Of(CinematicSpriteFamily family) =>
		family switch
		{
			CinematicSpriteFamily.DiscoveryActor => Poses(IntroDiscoveryActorSpriteDefinitions.Frames),
			CinematicSpriteFamily.EggEffect => Poses(IntroEggEffectSpriteDefinitions.Frames),
			CinematicSpriteFamily.Rinka => Poses(IntroRinkaSpriteDefinitions.Frames),
			CinematicSpriteFamily.Scientist => Poses(IntroScientistSpriteDefinitions.Frames),
			CinematicSpriteFamily.MotherBrain => Poses(IntroMotherBrainSpriteDefinitions.Frames),
			CinematicSpriteFamily.MotherBrainExplosion =>
				Poses(IntroMotherBrainExplosionSpriteDefinitions.Frames),
			CinematicSpriteFamily.Caret => Poses(IntroCaretSpriteDefinitions.Frames),
			CinematicSpriteFamily.NextPageArrow => Poses(IntroNextPageArrowSpriteDefinitions.Frames),
			CinematicSpriteFamily.CeresFlight => Poses(CeresFlightSpriteDefinitions.Frames),
			CinematicSpriteFamily.CeresDestruction =>
				CeresDestructionSpriteFrameDefinitions.Frames.Select(frame => frame.Pose),
			CinematicSpriteFamily.SpaceCloud => Poses(EndingCloudSpriteDefinitions.Frames),
			CinematicSpriteFamily.Explosion => Poses(EndingExplosionSpriteDefinitions.Frames),
			CinematicSpriteFamily.CompletionText =>
				Poses(EndingCompletionTextSpriteDefinitions.Frames),
			CinematicSpriteFamily.Reward => Poses(EndingRewardSpriteDefinitions.Frames),
			CinematicSpriteFamily.Logo => Poses(EndingLogoSpriteDefinitions.Frames),
			CinematicSpriteFamily.AnimalEscape =>
				((ICinematicSpriteFrames)EndingAnimalEscapeParts.Sprites).Frames.Keys,
			_ => throw new ArgumentOutOfRangeException(
				nameof(family), family, "Undefined cinematic family.")
		};

	/// <summary>
	/// Poses keep the order of the definition list, and repeated poses are not removed.
	/// </summary>
	private static IEnumerable<CinematicSpritePose> Poses(
		IReadOnlyList<CinematicSpriteFrameDefinition> frames)
		=> frames.Select(frame => frame.Pose);
}
