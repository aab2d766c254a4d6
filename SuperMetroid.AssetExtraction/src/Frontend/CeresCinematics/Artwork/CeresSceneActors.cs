using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

/// <summary>Which poses each of Ceres's scenes can show, and in which colouring.</summary>
internal static partial class CeresSceneActors
{
    /// <summary>The flight's two kinds of actor: the front stars and the rear-view actors in their spawn order.</summary>
    internal static Dictionary<CinematicSpritePose, CeresSpriteColouring> Flight()
    {
        var poses = new Dictionary<CinematicSpritePose, CeresSpriteColouring>();

        // The front stars go in first, so a pose they share with a rear-view actor keeps the front
        // stars' colouring.
        Add(poses, "The Ceres flight", CeresFlightActorDefinitions.FrontStars.Animation, CeresFlightActorDefinitions.FrontStars.Colouring);
        foreach (var actor in CeresFlightActorDefinitions.RearViewSpawnOrder)
        {
            var program = CeresFlightActors.RearViewActor(actor);
            Add(poses, "The Ceres flight", program.Animation, program.Colouring);
        }
        return poses;
    }

    /// <summary>The destruction's spawn order and its four explosion actors, which all use the explosion colouring.</summary>
    internal static Dictionary<CinematicSpritePose, CeresSpriteColouring> Destruction()
    {
        var poses = new Dictionary<CinematicSpritePose, CeresSpriteColouring>();

        foreach (var actor in CeresDestructionActorDefinitions.DestructionSpawnOrder)
        {
            var program = CeresDestructionActors.InitialActor(actor);
            Add(poses, "The Ceres destruction", program.Animation, program.Colouring);
        }
        // The four explosion actors are always recorded in the explosion colouring, whatever
        // colouring their own programs carry.
        Add(poses, "The Ceres destruction", CeresExplosionDefinitions.InitialActor.Animation, CeresSpriteColouring.Explosion);
        Add(poses, "The Ceres destruction", CeresExplosionDefinitions.RepeatingActor.Animation, CeresSpriteColouring.Explosion);
        Add(poses, "The Ceres destruction", CeresExplosionDefinitions.FinalWaveActor.Animation, CeresSpriteColouring.Explosion);
        Add(poses, "The Ceres destruction", CeresExplosionDefinitions.StationBlastActor.Animation, CeresSpriteColouring.Explosion);
        return poses;
    }

    /// <summary>The reveal: its spawn order followed by the rear view.</summary>
    internal static Dictionary<CinematicSpritePose, CeresSpriteColouring> ZebesReveal()
    {
        var poses = new Dictionary<CinematicSpritePose, CeresSpriteColouring>();

        // The rear view is added after every spawned actor, so it only sets the colouring of poses
        // none of them showed.
        foreach (var actor in CeresDestructionActorDefinitions.RevealSpawnOrder.Append(ZebesRevealActorRole.RearView))
        {
            var program = CeresDestructionActors.ZebesActor(actor);
            Add(poses, "The Zebes reveal", program.Animation, program.Colouring);
        }
        return poses;
    }

    /// <summary>
    /// Records each pose the program shows under the given colouring. A repeated pose is accepted
    /// only when both colourings use the same sprite set. The scene name only labels the error.
    /// </summary>
    private static void Add(Dictionary<CinematicSpritePose, CeresSpriteColouring> poses, string scene, CeresAnimation program, CeresSpriteColouring colouring)
    {
        foreach (var pose in CinematicShownFrames.PosesOf(CeresAnimations.Scenes, [program]))
        {
            if (poses.TryGetValue(pose, out var drawn))
            {
                // Two sets draw different blocks at the same addresses, so one could show only one of the things it reaches.
                if (CeresSheetInks.SpriteSet(drawn) != CeresSheetInks.SpriteSet(colouring))
                {
                    throw new InvalidDataException($"{scene} draws pose {pose} in both {drawn} and {colouring}, which one picture cannot show.");
                }
                // With the same sprite set, the colouring recorded first stays, even if this one
                // is a different colouring.
                continue;
            }
            poses.Add(pose, colouring);
        }
    }
}
