/*
 * Registers a fixed list of enum types with the IStateGraphRegistry passed to Enums1, pairing each
 * enum with a StateGraphName and a boolean. Each call passes the enum as the generic type
 * argument, a string literal holding the type's namespace-qualified name, and a flag that is true
 * for five enums and false for the other 195. The calls run straight through, with no branching,
 * loops, fields or return value, so the registry receives all 200 registrations in the order they
 * are written. The list covers the Mother Brain, Phantoon, Ridley, Spore Spawn and Torizo bosses,
 * nested Compatibility enums, Earthquakes, and enemy enums from Alcoon through FuneNamihe.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Alcoon;
using SuperMetroid.Core.Enemies.Animals;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Atomic;
using SuperMetroid.Core.Enemies.Beetom;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.Boulder;
using SuperMetroid.Core.Enemies.Boyon;
using SuperMetroid.Core.Enemies.Bull;
using SuperMetroid.Core.Enemies.Cacatac;
using SuperMetroid.Core.Enemies.Choot;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.Crawlers;
using SuperMetroid.Core.Enemies.Deaths;
using SuperMetroid.Core.Enemies.Dragon;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Enemies.Evir;
using SuperMetroid.Core.Enemies.EyeDoor;
using SuperMetroid.Core.Enemies.FaceBlocks;
using SuperMetroid.Core.Enemies.FallingSparks;
using SuperMetroid.Core.Enemies.Fireflea;
using SuperMetroid.Core.Enemies.Flies;
using SuperMetroid.Core.Enemies.FuneNamihe;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Its only input is the registry and it returns nothing; all of its work is the side effect of
    /// 200 successive __registry.Enum calls. There is no try/catch. If __registry is null, the
    /// first call throws NullReferenceException before anything is registered. If any Enum call
    /// throws, the exception leaves the method and every call written after it is skipped. The
    /// method is static and reads no fields, so its outcome depends only on the registry it is
    /// given.
    /// </summary>
    private static void Enums1(IStateGraphRegistry __registry)
    {
        // The first group holds eight Mother Brain enums, from MotherBrainWalkSpeed through
        // ZebetiteHalf, all passed false. Every call has the same shape: the enum as type
        // argument, a new StateGraphName built from a literal, and the boolean. The literal is not
        // computed from the type. Renaming or moving an enum updates or breaks the type argument
        // at compile time, but the string stays as written until someone edits it by hand.
        __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkSpeed>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkSpeed"),
            false
        );
        // The four Rinka enums (RinkaAction, RinkaCueKind, RinkaSegment, RinkaSpawnPoint) each
        // repeat the full SuperMetroid.Core.Bosses.MotherBrain prefix in their literal. The name
        // string carries the whole namespace-qualified path, not the short type name the using
        // directives would allow in code.
        __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.RinkaAction>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.RinkaCueKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.RinkaSegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPoint>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPoint"),
            false
        );
        // There are three Zebetite enums: ZebetiteAction, ZebetiteBarrierForm and ZebetiteHalf.
        // Like the rest of this group they pass false. They close out the eight Mother Brain
        // registrations before the Phantoon namespace begins.
        __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.ZebetiteAction>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.ZebetiteAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBarrierForm>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBarrierForm"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHalf>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHalf"),
            false
        );
        // The Phantoon group has 19 registrations, from PhantoonBodyHitArea through
        // PhantoonWindowEnd, all with false. This is the second-largest boss group after Ridley.
        // Each enum gets its own call and its own StateGraphName; nothing is shared between the
        // calls.
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyHitArea>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyHitArea"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyLookKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyLookKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibility>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibility"),
            false
        );
        // PhantoonBodyVisibility and PhantoonBodyVisibilityRequest are separate types, and their
        // literals differ only by the Request suffix. Nothing in this method checks that a literal
        // matches its type argument. When copying one of these blocks, the string must be edited
        // to follow the new type argument exactly.
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibilityRequest>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibilityRequest"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathStage>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathStage"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorChange>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorChange"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraw>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraw"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonFigureEightStage>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonFigureEightStage"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameCue>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameCue"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonHitResponse>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonHitResponse"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonPartCue>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonPartCue"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonPartSegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonPartSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonPathDirection>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonPathDirection"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonPatternChoice>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonPatternChoice"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonSwoopTarget>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonSwoopTarget"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerLength>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerLength"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveLength>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveLength"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonWindowEnd>(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonWindowEnd"),
            false
        );
        // The Ridley group has 20 registrations, from CeresEscapeStage through
        // RidleyWallSweepTarget, all false. CeresEscapeStage sits in the Bosses.Ridley namespace
        // and is a different type from Enemies.CeresEscapeStatus, which is registered later under
        // its own name.
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.CeresEscapeStage>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresEscapeStage"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.NorfairRidleyPhase>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.NorfairRidleyPhase"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyAttackSituation>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyAttackSituation"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyBodyCueKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyBodyCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyBodySegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyBodySegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyClawHeight>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyClawHeight"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyExplosionPart>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyExplosionPart"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyFacing>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFacing"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyFadeSegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFadeSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyFightMode>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFightMode"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyFireballCue>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFireballCue"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyFireballMotion>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFireballMotion"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyFireballSegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFireballSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyGrabState>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyGrabState"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyMotion>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyMotion"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyRevealPhase>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyRevealPhase"),
            false
        );
        // GrabPolicy is declared inside RidleySamusInteractionDefinitions. The C# type argument
        // therefore joins the two with a dot, while the literal joins them with '+', the separator
        // .NET uses in a nested type's full name. For example, the type argument
        // ...RidleySamusInteractionDefinitions.GrabPolicy yields the literal
        // ...RidleySamusInteractionDefinitions+GrabPolicy. A dot in the literal would make it
        // differ from that full name.
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleySamusInteractionDefinitions.GrabPolicy>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleySamusInteractionDefinitions+GrabPolicy"),
            false
        );
        // RidleyTailLinkSwing is a top-level type in the namespace again, so its literal uses dots
        // only. The '+' form applies only where the type argument names an enum nested inside a
        // class.
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyTailLinkSwing>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyTailLinkSwing"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyWallImpact>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyWallImpact"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyWallSweepTarget>(
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyWallSweepTarget"),
            false
        );
        // The Spore Spawn group has 11 registrations, from SporeSpawnBodySegment through
        // SporeSpawnStalkPlace, all with false. It sits between the Ridley and Torizo groups.
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBodySegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBodySegment"),
            false
        );
        // Four SporeSpawnCeiling enums follow in a row (Cue, Draw, Mutation, Segment). Each is its
        // own type with its own call, so the registry receives four separate names here, not one
        // shared name.
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingCue>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingCue"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraw>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraw"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingMutation>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingMutation"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingSegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCueKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnMovement>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnMovement"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSpawnerMotion>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSpawnerMotion"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeCue>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeCue"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeSegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkPlace>(
            new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkPlace"),
            false
        );
        // The Torizo group has 19 registrations: four BombTorizo enums (ExplosionSite, HandDraw,
        // HandPhase, StatueFragment) followed by 15 Torizo enums. All pass false.
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.BombTorizoExplosionSite>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.BombTorizoExplosionSite"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.BombTorizoHandPhase>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.BombTorizoHandPhase"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragment>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoAnimation>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoAnimation"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoArtworkLook>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoArtworkLook"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoBodyMotion>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoBodyMotion"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoBodySegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoBodySegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoBranchKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoBranchKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoBreakage>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoBreakage"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoChoiceKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoChoiceKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoCueKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoInterruptKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoInterruptKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoLookKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoLookKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoPhase>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoPhase"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoPostureKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoPostureKind"),
            false
        );
        // TorizoProjectileCueKind, TorizoProjectileMotion and TorizoProjectileSegment are the last
        // boss registrations. The 77 boss calls end with TorizoProjectileSegment, and
        // Compatibility follows.
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoProjectileCueKind>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoProjectileCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoProjectileMotion>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoProjectileMotion"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoProjectileSegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoProjectileSegment"),
            false
        );
        // There are nine Compatibility registrations, all false, and every one names an enum
        // nested in a class. Each literal therefore places '+' between the class and the enum. For
        // example, BeamShotCooldowns.Shot in the type argument becomes "BeamShotCooldowns+Shot" in
        // the name.
        __registry.Enum<SuperMetroid.Core.Compatibility.BeamShotCooldowns.Shot>(
            new StateGraphName("SuperMetroid.Core.Compatibility.BeamShotCooldowns+Shot"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair>(
            new StateGraphName("SuperMetroid.Core.Compatibility.CollectibleBlockPairs+Pair"),
            false
        );
        // CrumblePlugLeftBlock contributes two nested enums, Spawn and then Mirroring. Each has
        // its own call, and the two literals share the CrumblePlugLeftBlock+ prefix. The calls are
        // independent, so the order written here is the order they reach the registry.
        __registry.Enum<SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock.Spawn>(
            new StateGraphName("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Spawn"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock.Mirroring>(
            new StateGraphName("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Mirroring"),
            false
        );
        // KraidMouthHitReach+DamagingHit and KraidMouthTrailsHead+PoseShape come from two
        // different containing classes. The part before '+' in each literal must name the class
        // the enum is actually declared in, matching its type argument.
        __registry.Enum<SuperMetroid.Core.Compatibility.KraidMouthHitReach.DamagingHit>(
            new StateGraphName("SuperMetroid.Core.Compatibility.KraidMouthHitReach+DamagingHit"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Compatibility.KraidMouthTrailsHead.PoseShape>(
            new StateGraphName("SuperMetroid.Core.Compatibility.KraidMouthTrailsHead+PoseShape"),
            false
        );
        // The nested enum names here, Update, Hold and Effect, are short, so only the containing
        // class in the literal (SaveChoiceInputCadence, ThawedFreezeLeftover,
        // WreckedShipGhostFade) tells the three apart. The full path is what keeps the names
        // distinct.
        __registry.Enum<SuperMetroid.Core.Compatibility.SaveChoiceInputCadence.Update>(
            new StateGraphName("SuperMetroid.Core.Compatibility.SaveChoiceInputCadence+Update"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Compatibility.ThawedFreezeLeftover.Hold>(
            new StateGraphName("SuperMetroid.Core.Compatibility.ThawedFreezeLeftover+Hold"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Compatibility.WreckedShipGhostFade.Effect>(
            new StateGraphName("SuperMetroid.Core.Compatibility.WreckedShipGhostFade+Effect"),
            false
        );
        // There are four Earthquakes enums (Direction, Reach, Side, Strength), all false. They are
        // the only registrations from the SuperMetroid.Core.Earthquakes namespace.
        __registry.Enum<SuperMetroid.Core.Earthquakes.EarthquakeDirection>(
            new StateGraphName("SuperMetroid.Core.Earthquakes.EarthquakeDirection"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Earthquakes.EarthquakeReach>(
            new StateGraphName("SuperMetroid.Core.Earthquakes.EarthquakeReach"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Earthquakes.EarthquakeSide>(
            new StateGraphName("SuperMetroid.Core.Earthquakes.EarthquakeSide"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Earthquakes.EarthquakeStrength>(
            new StateGraphName("SuperMetroid.Core.Earthquakes.EarthquakeStrength"),
            false
        );
        // Enemy registrations begin here and run to the end of the method, 110 calls in all.
        // Alcoon contributes five enums, from AlcoonAction through AlcoonWalk, each passed false.
        __registry.Enum<SuperMetroid.Core.Enemies.Alcoon.AlcoonAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Alcoon.AlcoonAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Alcoon.AlcoonCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Alcoon.AlcoonCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Alcoon.AlcoonSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Alcoon.AlcoonSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Alcoon.AlcoonWalk>(
            new StateGraphName("SuperMetroid.Core.Enemies.Alcoon.AlcoonWalk"),
            false
        );
        // The Animals namespace has 12 registrations: four Dachora enums, one EscapeDachora enum,
        // four EscapeEtecoon enums and three Etecoon enums. All pass false.
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.DachoraAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.DachoraAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.DachoraColourPhase>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.DachoraColourPhase"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.DachoraRole>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.DachoraRole"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.DachoraSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.DachoraSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.EscapeDachoraSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.EscapeDachoraSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.EscapeEtecoonAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.EscapeEtecoonAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.EscapeEtecoonCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.EscapeEtecoonCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.EscapeEtecoonRole>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.EscapeEtecoonRole"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.EscapeEtecoonSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.EscapeEtecoonSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.EtecoonAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.EtecoonAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.EtecoonRoute>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.EtecoonRoute"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Animals.EtecoonSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Animals.EtecoonSegment"),
            false
        );
        // Artwork and Atomic each contribute a single enum, EnemyFrameId and AtomicSegment. Each
        // gets the same three-argument call as the larger groups.
        __registry.Enum<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(
            new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Atomic.AtomicSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Atomic.AtomicSegment"),
            false
        );
        // There are five Beetom enums, from BeetomAction through BeetomSegment, all registered
        // with false.
        __registry.Enum<SuperMetroid.Core.Enemies.Beetom.BeetomAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Beetom.BeetomAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Beetom.BeetomArcKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Beetom.BeetomArcKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Beetom.BeetomCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Beetom.BeetomCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Beetom.BeetomHopLength>(
            new StateGraphName("SuperMetroid.Core.Enemies.Beetom.BeetomHopLength"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Beetom.BeetomSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Beetom.BeetomSegment"),
            false
        );
        // BossBodies has two enums, BossBodyDepth and BossBodyOwner. Both sit under Enemies, not
        // under the Bosses namespaces used by the first 77 registrations.
        __registry.Enum<SuperMetroid.Core.Enemies.BossBodies.BossBodyDepth>(
            new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodyDepth"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.BossBodies.BossBodyOwner>(
            new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodyOwner"),
            false
        );
        // BossShadingLayer is declared directly in SuperMetroid.Core.Enemies, with no
        // subnamespace. Its literal therefore has one segment fewer than its neighbours, and it
        // still passes false.
        __registry.Enum<SuperMetroid.Core.Enemies.BossShadingLayer>(
            new StateGraphName("SuperMetroid.Core.Enemies.BossShadingLayer"),
            false
        );
        // Boulder (3), Boyon (3) and Bull (2) follow, each enum with its own false registration.
        __registry.Enum<SuperMetroid.Core.Enemies.Boulder.BoulderAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Boulder.BoulderAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Boulder.BoulderImpact>(
            new StateGraphName("SuperMetroid.Core.Enemies.Boulder.BoulderImpact"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Boulder.BoulderSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Boulder.BoulderSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Boyon.BoyonCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Boyon.BoyonCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Boyon.BoyonPhase>(
            new StateGraphName("SuperMetroid.Core.Enemies.Boyon.BoyonPhase"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Boyon.BoyonSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Boyon.BoyonSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Bull.BullAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Bull.BullAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Bull.BullSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Bull.BullSegment"),
            false
        );
        // There are five Cacatac enums, from CacatacAction through CacatacSpikeDirection, all
        // false.
        __registry.Enum<SuperMetroid.Core.Enemies.Cacatac.CacatacAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Cacatac.CacatacAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Cacatac.CacatacCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Cacatac.CacatacCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Cacatac.CacatacMounting>(
            new StateGraphName("SuperMetroid.Core.Enemies.Cacatac.CacatacMounting"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Cacatac.CacatacSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Cacatac.CacatacSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Cacatac.CacatacSpikeDirection>(
            new StateGraphName("SuperMetroid.Core.Enemies.Cacatac.CacatacSpikeDirection"),
            false
        );
        // CeresEscapeStatus is another enum declared directly in SuperMetroid.Core.Enemies. It is
        // distinct from Bosses.Ridley.CeresEscapeStage, and the two literals keep them apart by
        // namespace.
        __registry.Enum<SuperMetroid.Core.Enemies.CeresEscapeStatus>(
            new StateGraphName("SuperMetroid.Core.Enemies.CeresEscapeStatus"),
            false
        );
        // There are four Choot enums, from ChootAction through ChootSegment, all registered with
        // false.
        __registry.Enum<SuperMetroid.Core.Enemies.Choot.ChootAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Choot.ChootAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Choot.ChootCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Choot.ChootCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Choot.ChootFallingPath>(
            new StateGraphName("SuperMetroid.Core.Enemies.Choot.ChootFallingPath"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Choot.ChootSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Choot.ChootSegment"),
            false
        );
        // The Chozo namespace has seven enums. LowerNorfairChozoHandPhase comes last, and its
        // literal still uses the Enemies.Chozo namespace even though its name does not start with
        // Chozo.
        __registry.Enum<SuperMetroid.Core.Enemies.Chozo.ChozoCarryPose>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoCarryPose"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Chozo.ChozoHandAdmission>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoHandAdmission"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Chozo.ChozoStatueSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Chozo.ChozoStatueSite>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueSite"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Chozo.ChozoTourianDustSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoTourianDustSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Chozo.LowerNorfairChozoHandPhase>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.LowerNorfairChozoHandPhase"),
            false
        );
        // The Corpses namespace has eight registrations: CorpsePhase, CorpseRowOperation, two
        // DeadSidehopper enums, DeadTorizoSegment and three DeadTourian enums. All pass false.
        __registry.Enum<SuperMetroid.Core.Enemies.Corpses.CorpsePhase>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.CorpsePhase"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Corpses.CorpseRowOperation>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.CorpseRowOperation"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Corpses.DeadSidehopperAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLayout>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLayout"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseSpecies>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseSpecies"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Corpses.DeadTourianCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadTourianCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Corpses.DeadTourianSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadTourianSegment"),
            false
        );
        // There are five Crawlers enums. MultiviolaSegment is included under the Enemies.Crawlers
        // namespace, and its literal follows that namespace, not the enum's own name.
        __registry.Enum<SuperMetroid.Core.Enemies.Crawlers.CrawlerAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Crawlers.CrawlerAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimationFamily>(
            new StateGraphName("SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimationFamily"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Crawlers.CrawlerSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Crawlers.CrawlerSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Crawlers.CrawlerSurfaceOrientation>(
            new StateGraphName("SuperMetroid.Core.Enemies.Crawlers.CrawlerSurfaceOrientation"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Crawlers.MultiviolaSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Crawlers.MultiviolaSegment"),
            false
        );
        // Deaths has two enums, EnemyDeathAndDropCueKind and EnemyDeathAndDropSegment. Both pass
        // false.
        __registry.Enum<SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment"),
            false
        );
        // There are five Dragon enums, from DragonAction through DragonSegment, all false.
        __registry.Enum<SuperMetroid.Core.Enemies.Dragon.DragonAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Dragon.DragonCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Dragon.DragonPart>(
            new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonPart"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Dragon.DragonSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonSegment"),
            false
        );
        // EffectActors contributes one enum, RoomEffectActorKind, and Elevator follows with four.
        __registry.Enum<SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Elevator.ElevatorActorStatus>(
            new StateGraphName("SuperMetroid.Core.Enemies.Elevator.ElevatorActorStatus"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Elevator.ElevatorArming>(
            new StateGraphName("SuperMetroid.Core.Enemies.Elevator.ElevatorArming"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Elevator.ElevatorFrameEvent>(
            new StateGraphName("SuperMetroid.Core.Enemies.Elevator.ElevatorFrameEvent"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Elevator.ElevatorSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Elevator.ElevatorSegment"),
            false
        );
        // The second argument is true for the first time here. It is true for EnemyAiStates,
        // EnemyCapabilities, EnemyContact, EnemyPresence and EnemyProcessing, and false for the
        // other 195 calls. The flag is written separately in each call, so changing it for one
        // enum means editing that call's literal true or false. These 16 calls register enums
        // declared directly in SuperMetroid.Core.Enemies.
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyAiStates>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyAiStates"),
            true
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyCapabilities>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyCapabilities"),
            true
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyContact>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyContact"),
            true
        );
        // The flag returns to false from EnemyDeathExplosion through EnemyPickupKind, until
        // EnemyPresence.
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyDeathExplosion>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyDeathExplosion"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyDefinitionId>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyFollowerRole>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyFollowerRole"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyHitboxScan>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyHitboxScan"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyHurtResponse>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyHurtResponse"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyIceResponse>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyIceResponse"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyPickupKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyPickupKind"),
            false
        );
        // EnemyPresence and EnemyProcessing pass true, the last two of the five true registrations
        // in this method.
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyPresence>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyPresence"),
            true
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyProcessing>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyProcessing"),
            true
        );
        // EnemyProcessingList passes false even though its name begins like EnemyProcessing just
        // above. The flag belongs to each call and is not taken from any name prefix.
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyProcessingList>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyProcessingList"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyProjectileCollisionOption>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyProjectileCollisionOption"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyStacking>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyStacking"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyTerrainSpanBlock>(
            new StateGraphName("SuperMetroid.Core.Enemies.EnemyTerrainSpanBlock"),
            false
        );
        // There are five Evir enums, from EvirBodyPart through EvirSpitAction, all false.
        __registry.Enum<SuperMetroid.Core.Enemies.Evir.EvirBodyPart>(
            new StateGraphName("SuperMetroid.Core.Enemies.Evir.EvirBodyPart"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Evir.EvirCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.Evir.EvirCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Evir.EvirMember>(
            new StateGraphName("SuperMetroid.Core.Enemies.Evir.EvirMember"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Evir.EvirSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Evir.EvirSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Evir.EvirSpitAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Evir.EvirSpitAction"),
            false
        );
        // EyeDoor contributes one enum, EyeDoorProjectileMotion, registered with false.
        __registry.Enum<SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileMotion>(
            new StateGraphName("SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileMotion"),
            false
        );
        // There are three FaceBlocks enums: BlueBrinstarFaceBlockSegment, FaceBlockGlowLevel and
        // FaceBlockGlowSegment.
        __registry.Enum<SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowLevel>(
            new StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowLevel"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowSegment"),
            false
        );
        // FallingSparks, Fireflea and Flies contribute one, one and two enums, each with its own
        // false registration.
        __registry.Enum<SuperMetroid.Core.Enemies.FallingSparks.FallingSparkSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.FallingSparks.FallingSparkSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Fireflea.FirefleaSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Fireflea.FirefleaSegment"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Flies.FlyAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.Flies.FlyAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.Flies.FlySegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Flies.FlySegment"),
            false
        );
        // FuneNamihe is the last group, with four enums. FuneAction lacks "Namihe" in its type
        // name, and its literal follows the type's actual name, FuneAction, not the namespace's
        // spelling.
        __registry.Enum<SuperMetroid.Core.Enemies.FuneNamihe.FuneAction>(
            new StateGraphName("SuperMetroid.Core.Enemies.FuneNamihe.FuneAction"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheCueKind>(
            new StateGraphName("SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheCueKind"),
            false
        );
        __registry.Enum<SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballSegment"),
            false
        );
        // This is the last of the 200 calls. Once it returns, the method ends, so any registration
        // written after this call would be the final one to reach the registry.
        __registry.Enum<SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheSegment"),
            false
        );
    }
}
