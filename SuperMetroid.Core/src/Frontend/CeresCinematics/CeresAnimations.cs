/*
 * Builds the Ceres cinematic animations once, in the static constructor, as two sets. Each set
 * pairs a map from animation keys to ordered beats with a builder callback. The beats are Hold
 * frames, Show or Hide beats with a duration, and Raise beats that fire a cue. The callback turns
 * those beats into Animation values through the plays helper. Scenes uses CeresCue beats and
 * ExplosionSpawner uses CeresExplosionSpawnerCue beats. __StateRegister names the type, its enums
 * and both closed CinematicAnimations types to a state-graph registry, then catalogs the two
 * properties through getters.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// The ceres animation inputs: each is one <see cref="CinematicAnimations{TInput, TPose, TCue}" />, a map
/// from each animation to its ordered beats, and the builder that turns those beats into the animations the
/// director plays. An animation is played still, looping, straight through, or repeated, all as an
/// <see cref="Animation{TInput}" /> built here.
/// </summary>
internal static partial class CeresAnimations
{
    /// <summary>
    /// Assigned only by the last statement of the static constructor, after both property values
    /// exist, so the Mark call always sees a fully built class.
    /// </summary>
    private static readonly bool __StateCatalogInitialized;

    /// <summary>
    /// The escape's animations as one <see cref="CinematicAnimations{TInput, TPose, TCue}" /> keyed by the
    /// animation each belongs to.
    /// </summary>
    internal static CinematicAnimations<CeresAnimation, CinematicSpritePose, CeresCue> Scenes { get; }

    /// <summary>
    /// The explosion spawner's animations as one <see cref="CinematicAnimations{TInput, TPose, TCue}" />
    /// keyed by the animation each belongs to: the initial wave, the repeating blasts, then the final wave.
    /// </summary>
    internal static CinematicAnimations<CeresAnimation, CinematicSpritePose, CeresExplosionSpawnerCue> ExplosionSpawner { get; }

    /// <summary>
    /// static CeresAnimations() builds the beat maps and the animations built from them once.
    /// </summary>
    static CeresAnimations()
    {
        // Beat arrays keyed by animation. The Scenes builder below asks for exactly these 18 keys,
        // so every entry here gets one built animation and none goes unused.
        Dictionary<CeresAnimation, IHidingAnimationBeat<CinematicSpritePose, CeresCue>[]> animations = new();

        // A single Hold beat with no duration. The builder plays each of these Hold-only entries
        // with Still.
        animations[CeresAnimation.Stars] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Hold(CinematicSpritePose.FlightStars) ];
        animations[CeresAnimation.LargeAsteroid] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Hold(CinematicSpritePose.LargeAsteroid) ];
        animations[CeresAnimation.StationUnderAttack] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Hold(CinematicSpritePose.StationUnderAttack) ];
        animations[CeresAnimation.SmallAsteroid] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Hold(CinematicSpritePose.SmallAsteroid) ];
        // Two one-tick frames. Vortex is played Looping below, so the bright and faint sparks swap
        // every tick.
        animations[CeresAnimation.Vortex] =
        [
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.VortexBrightSparks, 1),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.VortexFaintSparks, 1),
        ];
        animations[CeresAnimation.DestructionLargeAsteroid] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Hold(CinematicSpritePose.StationUnderAttackLargeAsteroid) ];

        // One burst is six Show beats of 3 each, so 18 ticks in all. It is played once through and
        // then stops.
        animations[CeresAnimation.SmallExplosion] = SmallExplosionBurst();
        // The spread copies the burst into a new array and appends a 16-tick Hide, so one cycle
        // lasts 18 + 16 = 34. It is repeated 6 times below, giving 204 ticks.
        animations[CeresAnimation.RepeatingSmallExplosion] = [ .. SmallExplosionBurst(), CinematicBeats<CinematicSpritePose, CeresCue>.Hide(16) ];

        // Four frames of 5 plus a Hide of 8 make a 28-tick cycle. The builder repeats it 7 times,
        // giving 196 ticks.
        animations[CeresAnimation.LargeExplosion] =
        [
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.LargeBlastFireballCluster, 5),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.LargeBlastBreakingCluster, 5),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.LargeBlastScatteringEmbers, 5),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.LargeBlastFadingEmbers, 5),
            CinematicBeats<CinematicSpritePose, CeresCue>.Hide(8),
        ];
        // Six frames of 5 each take 30 ticks. The animation is played through once and then stops
        // on its last frame's end.
        animations[CeresAnimation.StationBlast] =
        [
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.StationBlastFlare, 5),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.StationBlastFireball, 5),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.StationBlastBursting, 5),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.StationBlastRingedFireball, 5),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.StationBlastRing, 5),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.StationBlastFadingRing, 5),
        ];

        // Zebes and the four star quadrants are static Hold frames, like the first four entries.
        animations[CeresAnimation.ZebesPlanet] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Hold(CinematicSpritePose.PlanetZebes) ];
        animations[CeresAnimation.ZebesStarsUpperLeft] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Hold(CinematicSpritePose.ZebesStarsUpperLeft) ];
        animations[CeresAnimation.ZebesStarsUpperRight] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Hold(CinematicSpritePose.ZebesStarsUpperRight) ];
        animations[CeresAnimation.ZebesStarsLowerLeft] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Hold(CinematicSpritePose.ZebesStarsLowerLeft) ];
        animations[CeresAnimation.ZebesStarsLowerRight] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Hold(CinematicSpritePose.ZebesStarsLowerRight) ];

        // The title timeline waits hidden, then shows the same pose across three Show beats
        // separated by cues. Counting only the Show and Hide durations, the cues fire after 64,
        // 96, 288 and 384 ticks: fade-in, Japanese title, fade-out, then start of the flight.
        animations[CeresAnimation.ZebesTitle] =
        [
            CinematicBeats<CinematicSpritePose, CeresCue>.Hide(64),
            CinematicBeats<CinematicSpritePose, CeresCue>.Raise(CeresCue.FadeInZebesTitle),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.PlanetZebesTitle, 32),
            CinematicBeats<CinematicSpritePose, CeresCue>.Raise(CeresCue.SpawnJapaneseTitleIfNeeded),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.PlanetZebesTitle, 192),
            CinematicBeats<CinematicSpritePose, CeresCue>.Raise(CeresCue.FadeOutZebesTitle),
            CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.PlanetZebesTitle, 96),
            CinematicBeats<CinematicSpritePose, CeresCue>.Raise(CeresCue.StartFlyingToZebes),
        ];
        // Its 192-tick Show matches the 192-tick span in ZebesTitle between the
        // SpawnJapaneseTitleIfNeeded cue and the FadeOutZebesTitle cue.
        animations[CeresAnimation.ZebesJapaneseTitle] = [ CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.ZebesJapaneseTitle, 192) ];

        #region The escape scene

        // The callback receives plays, which reads beats from the map passed alongside. It returns
        // one Animation per key, choosing for each how its beats are played.
        Scenes = new CinematicAnimations<CeresAnimation, CinematicSpritePose, CeresCue>(animations, plays =>
        {
            // Most entries use a single plays helper. The two repeated explosions are instead
            // wrapped in a new Animation whose only part is a Repeated run, ending with
            // AnimationEnd.Stops. Changing a Repeated count changes the total length: 34 ticks per
            // cycle for the small explosion and 28 for the large one.
            Dictionary<CeresAnimation, Animation<CeresAnimation>> built = new()
            {
                [CeresAnimation.Stars] = plays.Still(CeresAnimation.Stars),
                [CeresAnimation.LargeAsteroid] = plays.Still(CeresAnimation.LargeAsteroid),
                [CeresAnimation.StationUnderAttack] = plays.Still(CeresAnimation.StationUnderAttack),
                [CeresAnimation.SmallAsteroid] = plays.Still(CeresAnimation.SmallAsteroid),
                [CeresAnimation.Vortex] = plays.Looping(CeresAnimation.Vortex),
                [CeresAnimation.DestructionLargeAsteroid] = plays.Still(CeresAnimation.DestructionLargeAsteroid),
                [CeresAnimation.SmallExplosion] = plays.Through(CeresAnimation.SmallExplosion, AnimationEnd.Stops),
                [CeresAnimation.RepeatingSmallExplosion] = new Animation<CeresAnimation>([ plays.Repeated(CeresAnimation.RepeatingSmallExplosion, 6) ], AnimationEnd.Stops),
                [CeresAnimation.LargeExplosion] =
                    new Animation<CeresAnimation>([ plays.Repeated(CeresAnimation.LargeExplosion, 7) ], AnimationEnd.Stops),
                [CeresAnimation.StationBlast] = plays.Through(CeresAnimation.StationBlast, AnimationEnd.Stops),
                [CeresAnimation.ZebesPlanet] = plays.Still(CeresAnimation.ZebesPlanet),
                [CeresAnimation.ZebesStarsUpperLeft] = plays.Still(CeresAnimation.ZebesStarsUpperLeft),
                [CeresAnimation.ZebesStarsUpperRight] = plays.Still(CeresAnimation.ZebesStarsUpperRight),
                [CeresAnimation.ZebesStarsLowerLeft] = plays.Still(CeresAnimation.ZebesStarsLowerLeft),
                [CeresAnimation.ZebesStarsLowerRight] = plays.Still(CeresAnimation.ZebesStarsLowerRight),
                [CeresAnimation.ZebesTitle] = plays.Through(CeresAnimation.ZebesTitle, AnimationEnd.Stops),
                [CeresAnimation.ZebesJapaneseTitle] = plays.Through(CeresAnimation.ZebesJapaneseTitle, AnimationEnd.Stops),
            };
            // The returned map covers the same 18 keys as the beat map above. A new key needs an
            // entry in both places.
            return built;

        });

        #endregion

        #region Explosion spawner

        // The spawner beats use their own cue type and only Hide and Raise beats, so they draw no
        // sprite and only time the spawn cues. The three keys are the three phases that the
        // builder below chains together.
        Dictionary<CeresAnimation, IHidingAnimationBeat<CinematicSpritePose, CeresExplosionSpawnerCue>[]> spawner = new()
        {
            [CeresAnimation.ExplosionSpawner] =
            [
                CinematicBeats<CinematicSpritePose, CeresExplosionSpawnerCue>.Hide(128),
                CinematicBeats<CinematicSpritePose, CeresExplosionSpawnerCue>.Raise(CeresExplosionSpawnerCue.SpawnInitialWave),
                CinematicBeats<CinematicSpritePose, CeresExplosionSpawnerCue>.Hide(69),
            ],
            [CeresAnimation.ExplosionSpawnerRepeatingBlast] =
            [
                CinematicBeats<CinematicSpritePose, CeresExplosionSpawnerCue>.Hide(12),
                CinematicBeats<CinematicSpritePose, CeresExplosionSpawnerCue>.Raise(CeresExplosionSpawnerCue.SpawnRepeatingBlast),
            ],
            [CeresAnimation.ExplosionSpawnerFinalWave] =
            [
                CinematicBeats<CinematicSpritePose, CeresExplosionSpawnerCue>.Hide(3),
                CinematicBeats<CinematicSpritePose, CeresExplosionSpawnerCue>.Raise(CeresExplosionSpawnerCue.SpawnFinalWave),
            ],
        };

        // Only ExplosionSpawner gets a built animation. The repeating-blast and final-wave keys
        // exist only as parts inside it.
        ExplosionSpawner = new CinematicAnimations<CeresAnimation, CinematicSpritePose, CeresExplosionSpawnerCue>(spawner, plays =>
        {
            // Timing, counting Hide durations: the initial wave fires at 128, and the phase ends
            // at 197. Each of the N repeating blasts waits 12, so blast k fires at 197 + 12k. The
            // final wave fires at 200 + 12N. For example, with N = 4 the last blast fires at 245
            // and the final wave at 248.
            Dictionary<CeresAnimation, Animation<CeresAnimation>> built = new()
            {
                // Initial wave, then the repeating blasts, then the final wave.
                [CeresAnimation.ExplosionSpawner] = new Animation<CeresAnimation>(
                    [
                        plays.Whole(CeresAnimation.ExplosionSpawner),
                        plays.Repeated(CeresAnimation.ExplosionSpawnerRepeatingBlast, CeresExplosionDefinitions.RepeatingBlastPlaces.Count),
                        plays.Whole(CeresAnimation.ExplosionSpawnerFinalWave),
                    ],
                    AnimationEnd.Stops),
            };
            return built;
        });

        // Runs after Scenes and ExplosionSpawner are both assigned, so nothing Mark triggers can
        // observe a null property.
        __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(CeresAnimations));

        #endregion
    }

    /// <summary>
    /// SmallExplosionBurst() is the six frames of one small explosion, three ticks each.
    /// </summary>
    private static AnimationBeat<CinematicSpritePose, CeresCue>[] SmallExplosionBurst() =>
    [
        CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.SmallExplosionSpark, 3),
        CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.SmallExplosionFlare, 3),
        CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.SmallExplosionFireball, 3),
        CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.SmallExplosionHollowing, 3),
        CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.SmallExplosionRing, 3),
        CinematicBeats<CinematicSpritePose, CeresCue>.Show(CinematicSpritePose.SmallExplosionFadingRing, 3),
    ];

    /// <summary>
    /// Describes this type to a state-graph registry. When Begin returns false for this type, the
    /// method returns at once and registers nothing.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresAnimations)))
        {
            return;
        }

        // Registers the type's own name first. It then registers each enum the two properties are
        // built from, along with the CinematicAnimations instantiations over CeresCue and over
        // CeresExplosionSpawnerCue, delegating the latter to their own __StateRegister.
        __registry.Name(typeof(CeresAnimations), new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimations", Array.Empty<Type>()));
        __registry.Enum<CeresAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimation", Array.Empty<Type>()), false);
        __registry.Enum<CinematicSpritePose>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.CinematicSpritePose", Array.Empty<Type>()), false);
        __registry.Enum<CeresCue>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresCue", Array.Empty<Type>()), false);
        CinematicAnimations<CeresAnimation, CinematicSpritePose, CeresCue>.__StateRegister(__registry);
        __registry.Enum<CeresExplosionSpawnerCue>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionSpawnerCue", Array.Empty<Type>()), false);
        CinematicAnimations<CeresAnimation, CinematicSpritePose, CeresExplosionSpawnerCue>.__StateRegister(__registry);
        __registry.Enum<CeresAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimation", Array.Empty<Type>()), false);
        __registry.Enum<CinematicSpritePose>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.CinematicSpritePose", Array.Empty<Type>()), false);
        __registry.Enum<CeresExplosionSpawnerCue>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionSpawnerCue", Array.Empty<Type>()), false);
        CinematicAnimations<CeresAnimation, CinematicSpritePose, CeresExplosionSpawnerCue>.__StateRegister(__registry);
        __registry.Enum<CeresCue>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresCue", Array.Empty<Type>()), false);
        CinematicAnimations<CeresAnimation, CinematicSpritePose, CeresCue>.__StateRegister(__registry);
        // Catalogs the two properties through lambdas, so the registry reads their values when it
        // invokes the getters, not when this method runs.
        __registry.Catalog(typeof(CeresAnimations), new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimations", Array.Empty<Type>()),
        [
            new StateGraphCatalogMember("ExplosionSpawner", () => ExplosionSpawner),
            new StateGraphCatalogMember("Scenes", () => Scenes),
        ]);
    }
}
