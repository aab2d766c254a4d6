/*
 * Picks a registration routine for a type name and registers a block of enum types with a
 * state-graph registry. RegisterDeclaredIn hashes the name into one of 112 buckets with Bucket and
 * passes the same name and registry to the DeclaredIn method numbered by that bucket. It returns
 * that method's result, or false if no case matches. Bucket depends only on the name's characters,
 * so a given name reaches the same method on every call and every run. Enums5 is separate from
 * that path: it calls the registry's Enum method once per listed enum type, each time with a
 * StateGraphName built from the type's full name.
 */
using System;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core;

/// <summary>Generated registrations and a partitioned declared-type resolver.</summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// The result comes only from the selected DeclaredIn method, so what true or false means is
    /// decided there, not here. The name must not be null, because Bucket enumerates its characters
    /// with foreach before any case is chosen. An empty name never enters the loop, so the hash
    /// keeps its starting value 2166136261; that value mod 112 is 37, so an empty name goes to
    /// DeclaredIn37. Two names that hash to the same bucket both go to the same method, which
    /// therefore has to tell them apart by the name itself.
    /// </summary>
    public static bool RegisterDeclaredIn(string name, IStateGraphRegistry registry)
    {
        // Bucket returns a value from 0 to 111, and cases 0 through 111 are all listed, so each
        // possible bucket has a case. The number of cases has to match the modulus 112 in Bucket.
        // If the modulus grew without new cases, names in the new buckets would fall to the
        // default and return false. If it shrank, the higher DeclaredIn methods could no longer be
        // reached from here.
        switch (Bucket(name))
        {
            // Each case number N goes to DeclaredInN with the same two arguments, so the bucket
            // number alone decides which method handles a name.
            case 0: return DeclaredIn0(name, registry);
            case 1: return DeclaredIn1(name, registry);
            case 2: return DeclaredIn2(name, registry);
            case 3: return DeclaredIn3(name, registry);
            case 4: return DeclaredIn4(name, registry);
            case 5: return DeclaredIn5(name, registry);
            case 6: return DeclaredIn6(name, registry);
            case 7: return DeclaredIn7(name, registry);
            case 8: return DeclaredIn8(name, registry);
            case 9: return DeclaredIn9(name, registry);
            case 10: return DeclaredIn10(name, registry);
            case 11: return DeclaredIn11(name, registry);
            case 12: return DeclaredIn12(name, registry);
            case 13: return DeclaredIn13(name, registry);
            case 14: return DeclaredIn14(name, registry);
            case 15: return DeclaredIn15(name, registry);
            case 16: return DeclaredIn16(name, registry);
            case 17: return DeclaredIn17(name, registry);
            case 18: return DeclaredIn18(name, registry);
            case 19: return DeclaredIn19(name, registry);
            case 20: return DeclaredIn20(name, registry);
            case 21: return DeclaredIn21(name, registry);
            case 22: return DeclaredIn22(name, registry);
            case 23: return DeclaredIn23(name, registry);
            case 24: return DeclaredIn24(name, registry);
            case 25: return DeclaredIn25(name, registry);
            case 26: return DeclaredIn26(name, registry);
            case 27: return DeclaredIn27(name, registry);
            case 28: return DeclaredIn28(name, registry);
            case 29: return DeclaredIn29(name, registry);
            case 30: return DeclaredIn30(name, registry);
            case 31: return DeclaredIn31(name, registry);
            case 32: return DeclaredIn32(name, registry);
            case 33: return DeclaredIn33(name, registry);
            case 34: return DeclaredIn34(name, registry);
            case 35: return DeclaredIn35(name, registry);
            case 36: return DeclaredIn36(name, registry);
            case 37: return DeclaredIn37(name, registry);
            case 38: return DeclaredIn38(name, registry);
            case 39: return DeclaredIn39(name, registry);
            case 40: return DeclaredIn40(name, registry);
            case 41: return DeclaredIn41(name, registry);
            case 42: return DeclaredIn42(name, registry);
            case 43: return DeclaredIn43(name, registry);
            case 44: return DeclaredIn44(name, registry);
            case 45: return DeclaredIn45(name, registry);
            case 46: return DeclaredIn46(name, registry);
            case 47: return DeclaredIn47(name, registry);
            case 48: return DeclaredIn48(name, registry);
            case 49: return DeclaredIn49(name, registry);
            case 50: return DeclaredIn50(name, registry);
            case 51: return DeclaredIn51(name, registry);
            case 52: return DeclaredIn52(name, registry);
            case 53: return DeclaredIn53(name, registry);
            case 54: return DeclaredIn54(name, registry);
            case 55: return DeclaredIn55(name, registry);
            case 56: return DeclaredIn56(name, registry);
            case 57: return DeclaredIn57(name, registry);
            case 58: return DeclaredIn58(name, registry);
            case 59: return DeclaredIn59(name, registry);
            case 60: return DeclaredIn60(name, registry);
            case 61: return DeclaredIn61(name, registry);
            case 62: return DeclaredIn62(name, registry);
            case 63: return DeclaredIn63(name, registry);
            case 64: return DeclaredIn64(name, registry);
            case 65: return DeclaredIn65(name, registry);
            case 66: return DeclaredIn66(name, registry);
            case 67: return DeclaredIn67(name, registry);
            case 68: return DeclaredIn68(name, registry);
            case 69: return DeclaredIn69(name, registry);
            case 70: return DeclaredIn70(name, registry);
            case 71: return DeclaredIn71(name, registry);
            case 72: return DeclaredIn72(name, registry);
            case 73: return DeclaredIn73(name, registry);
            case 74: return DeclaredIn74(name, registry);
            case 75: return DeclaredIn75(name, registry);
            case 76: return DeclaredIn76(name, registry);
            case 77: return DeclaredIn77(name, registry);
            case 78: return DeclaredIn78(name, registry);
            case 79: return DeclaredIn79(name, registry);
            case 80: return DeclaredIn80(name, registry);
            case 81: return DeclaredIn81(name, registry);
            case 82: return DeclaredIn82(name, registry);
            case 83: return DeclaredIn83(name, registry);
            case 84: return DeclaredIn84(name, registry);
            case 85: return DeclaredIn85(name, registry);
            case 86: return DeclaredIn86(name, registry);
            case 87: return DeclaredIn87(name, registry);
            case 88: return DeclaredIn88(name, registry);
            case 89: return DeclaredIn89(name, registry);
            case 90: return DeclaredIn90(name, registry);
            case 91: return DeclaredIn91(name, registry);
            case 92: return DeclaredIn92(name, registry);
            case 93: return DeclaredIn93(name, registry);
            case 94: return DeclaredIn94(name, registry);
            case 95: return DeclaredIn95(name, registry);
            case 96: return DeclaredIn96(name, registry);
            case 97: return DeclaredIn97(name, registry);
            case 98: return DeclaredIn98(name, registry);
            case 99: return DeclaredIn99(name, registry);
            case 100: return DeclaredIn100(name, registry);
            case 101: return DeclaredIn101(name, registry);
            case 102: return DeclaredIn102(name, registry);
            case 103: return DeclaredIn103(name, registry);
            case 104: return DeclaredIn104(name, registry);
            case 105: return DeclaredIn105(name, registry);
            case 106: return DeclaredIn106(name, registry);
            case 107: return DeclaredIn107(name, registry);
            case 108: return DeclaredIn108(name, registry);
            case 109: return DeclaredIn109(name, registry);
            case 110: return DeclaredIn110(name, registry);
            case 111: return DeclaredIn111(name, registry);
            // Bucket cannot return a value outside 0 to 111, so this arm is reached only if that
            // range and the case list stop matching. It then reports false in the same way as an
            // unhandled name.
            default: return false;
        }
    }

    /// <summary>
    /// Computes a 32-bit FNV-1a hash over the string's UTF-16 code units and reduces it to a bucket
    /// index from 0 to 111. string.GetHashCode can be randomized per process, but this hash depends
    /// only on the characters, so bucket assignments stay the same across runs. Each char is XORed
    /// in as a whole 16-bit value rather than as separate bytes. For ASCII names that gives the
    /// same hash as byte-wise FNV-1a; for other characters it differs. The comparison is ordinal:
    /// case or any character change can move a name to another bucket.
    /// </summary>
    private static int Bucket(string name)
    {
        // The multiply below is meant to wrap modulo 2^32. unchecked keeps it from throwing
        // OverflowException if the project is built with overflow checking turned on, which would
        // otherwise break on almost every name longer than one character.
        unchecked
        {
            // The 32-bit FNV offset basis. The hash has to start here, because changing it would
            // move every name, including the empty one, to a different bucket than the one its
            // DeclaredIn method expects.
            var hash = 2166136261u;
            // Walks the name one UTF-16 code unit at a time, in order. Since each step mixes into
            // the previous hash, the same characters in another order usually give another bucket.
            foreach (var character in name)
            {
                // FNV-1a XORs the character in before multiplying. Swapping these two lines would
                // give FNV-1, which sends names to different buckets. Example for the name "A"
                // (65): 2166136261 XOR 65 is 2166136196.
                hash ^= character;
                // Multiplies by the 32-bit FNV prime, with wraparound. Continuing the "A" example:
                // 2166136196 times 16777619, reduced mod 2^32, is 3289118412.
                hash *= 16777619u;
            }
            // The remainder is taken on the unsigned value before the cast, so the result is
            // always from 0 to 111 and the cast cannot go negative. Casting to int first would
            // turn hashes of 2^31 or more into negative numbers, and their remainders would match
            // no case. Finishing the "A" example: 3289118412 mod 112 is 76, so "A" goes to
            // DeclaredIn76.
            return (int)(hash % 112u);
        }
    }
}

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers enum types with the given registry, one Enum call each, in the order written. Each
    /// call passes the type twice: once as the generic argument and once as a string, with the
    /// global:: prefix removed, wrapped in a StateGraphName. The string is a literal and is not
    /// derived from the type argument. Renaming or moving one of these enums therefore leaves its
    /// registered name as written here until the matching string is edited too. Nothing here checks
    /// whether a type was already registered; that is up to the registry.
    /// </summary>
    private static void Enums5(IStateGraphRegistry __registry)
    {
        // Grapple enums from the Samus.Grapple namespace. Like every entry below, the string
        // repeats the generic argument's namespace and type name exactly.
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleAnchorKind>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleAnchorKind"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleBlockReaction>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleBlockReaction"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleCameraScroll>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleCameraScroll"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleConnectionPolicy>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleConnectionPolicy"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleEndpointSegment>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleEndpointSegment"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleEnemyReaction>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleEnemyReaction"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleFiringResponse>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleFiringResponse"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleFlareStage>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleFlareStage"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrapplePhase>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrapplePhase"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleRopeSegment>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleRopeSegment"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.SamusGrappleDrawing>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.SamusGrappleDrawing"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.SwingSpikeBlock>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.SwingSpikeBlock"));
        // HudItem is declared directly in the Samus namespace rather than in Samus.Hud, so its
        // registered name has no Hud segment. The next entry, from Samus.Hud, keeps that segment
        // in its name.
        __registry.Enum<global::SuperMetroid.Core.Samus.HudItem>(new StateGraphName("SuperMetroid.Core.Samus.HudItem"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Hud.SamusHudSelectionMode>(new StateGraphName("SuperMetroid.Core.Samus.Hud.SamusHudSelectionMode"));
        // Movement enums from the Samus.Movement namespace. Each is registered under its own full
        // name, so similar-sounding types such as the room effect kinds or the two knockback
        // direction enums stay separate entries.
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.DoorBlockMeeting>(new StateGraphName("SuperMetroid.Core.Samus.Movement.DoorBlockMeeting"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.DryRoomFx>(new StateGraphName("SuperMetroid.Core.Samus.Movement.DryRoomFx"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.KnockbackHorizontalDirection>(new StateGraphName("SuperMetroid.Core.Samus.Movement.KnockbackHorizontalDirection"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.LavaAcidRoomFx>(new StateGraphName("SuperMetroid.Core.Samus.Movement.LavaAcidRoomFx"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.PlainTerrainBlock>(new StateGraphName("SuperMetroid.Core.Samus.Movement.PlainTerrainBlock"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusAccelerationMode>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusAccelerationMode"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusBallRebound>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusBallRebound"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusBodyAttack>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusBodyAttack"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusBouncingBall>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusBouncingBall"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusCeilingResponse>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusCeilingResponse"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusCollisionDirection>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusCollisionDirection"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusInsideBlockPoint>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusInsideBlockPoint"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusKnockbackDirection>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockbackDirection"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusKnockbackResponse>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockbackResponse"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusLaunchKind>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusLaunchKind"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusLiquidMedium>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusLiquidMedium"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusMovementType>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusMovementType"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusRunningCadence>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusRunningCadence"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusVerticalCollisionResult>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusVerticalCollisionResult"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusVerticalDirection>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusVerticalDirection"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SpecialAirCollisionOutcome>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SpecialAirCollisionOutcome"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SpeedEcho>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SpeedEcho"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SpeedEchoPhase>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SpeedEchoPhase"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SquareSlopeColumnHalf>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SquareSlopeColumnHalf"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SquareSlopeRowHalf>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SquareSlopeRowHalf"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.WaterRoomFx>(new StateGraphName("SuperMetroid.Core.Samus.Movement.WaterRoomFx"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Movement.WaterSplashKind>(new StateGraphName("SuperMetroid.Core.Samus.Movement.WaterSplashKind"));
        // Pose and animation enums from the Samus.Poses namespace, with the same type-and-name
        // pairing as above.
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.LargerPoseCollisionOutcome>(new StateGraphName("SuperMetroid.Core.Samus.Poses.LargerPoseCollisionOutcome"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusAnimationName>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusAnimationName"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentName>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentName"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusBombJumpSetup>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusBombJumpSetup"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusPoseFamily>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseFamily"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusPostureTransitionAdmission>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPostureTransitionAdmission"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusTurningAim>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusTurningAim"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SpinPoseStart>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SpinPoseStart"));
        // Projectile, bomb, flare and trail enums from the Samus.Projectiles namespace, with each
        // string again matching the type's full name.
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.BombJumpOverlapPublication>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.BombJumpOverlapPublication"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.BombSpreadAdmission>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.BombSpreadAdmission"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ChargedShotGlowKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ChargedShotGlowKind"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ChargeFlareComponent>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ChargeFlareComponent"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ImpactAudioContext>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ImpactAudioContext"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.MainFlarePicture>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.MainFlarePicture"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.MainFlareSegment>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.MainFlareSegment"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.PlasmaRingPhase>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PlasmaRingPhase"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionStep>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionStep"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailCourse>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailCourse"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailCue>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailCue"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFamily>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFamily"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFamilyGroup>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFamilyGroup"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFrame>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFrame"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailRun>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailRun"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailSegment>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailSegment"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ReflectableShotFamily>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ReflectableShotFamily"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusBombJumpDirection>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpDirection"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusBombKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombKind"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusComboKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusComboKind"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileKind"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SparkPicture>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SparkPicture"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SparkSegment>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SparkSegment"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SpazerComboPhase>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SpazerComboPhase"));
        // These enums are declared directly in the Samus namespace, so their names have only the
        // Samus segment after SuperMetroid.Core.
        __registry.Enum<global::SuperMetroid.Core.Samus.SamusDraygonHoldPhase>(new StateGraphName("SuperMetroid.Core.Samus.SamusDraygonHoldPhase"));
        __registry.Enum<global::SuperMetroid.Core.Samus.SamusFacingDirection>(new StateGraphName("SuperMetroid.Core.Samus.SamusFacingDirection"));
        __registry.Enum<global::SuperMetroid.Core.Samus.SamusInputMode>(new StateGraphName("SuperMetroid.Core.Samus.SamusInputMode"));
        __registry.Enum<global::SuperMetroid.Core.Samus.SamusMetroidAttachmentShade>(new StateGraphName("SuperMetroid.Core.Samus.SamusMetroidAttachmentShade"));
        __registry.Enum<global::SuperMetroid.Core.Samus.SamusMomentumResponse>(new StateGraphName("SuperMetroid.Core.Samus.SamusMomentumResponse"));
        __registry.Enum<global::SuperMetroid.Core.Samus.SamusMovementMode>(new StateGraphName("SuperMetroid.Core.Samus.SamusMovementMode"));
        __registry.Enum<global::SuperMetroid.Core.Samus.SamusMovementOwner>(new StateGraphName("SuperMetroid.Core.Samus.SamusMovementOwner"));
        __registry.Enum<global::SuperMetroid.Core.Samus.SamusOutOfHealthRoute>(new StateGraphName("SuperMetroid.Core.Samus.SamusOutOfHealthRoute"));
        // Save-related enums from the Saves namespace.
        __registry.Enum<global::SuperMetroid.Core.Saves.SaveFileHistory>(new StateGraphName("SuperMetroid.Core.Saves.SaveFileHistory"));
        __registry.Enum<global::SuperMetroid.Core.Saves.SaveSlot>(new StateGraphName("SuperMetroid.Core.Saves.SaveSlot"));
        // Spatial enums. Every entry here except PictureFlip uses the two-argument Enum call.
        __registry.Enum<global::SuperMetroid.Core.Spatial.Axis>(new StateGraphName("SuperMetroid.Core.Spatial.Axis"));
        __registry.Enum<global::SuperMetroid.Core.Spatial.CompassDirection>(new StateGraphName("SuperMetroid.Core.Spatial.CompassDirection"));
        __registry.Enum<global::SuperMetroid.Core.Spatial.FloorOverflowMode>(new StateGraphName("SuperMetroid.Core.Spatial.FloorOverflowMode"));
        __registry.Enum<global::SuperMetroid.Core.Spatial.HorizontalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"));
        // PictureFlip is the only enum in this method registered with a third argument, true. The
        // other calls omit it, so they get whatever the overload or the parameter's default gives.
        // Keep this flag if the entry is moved or rewritten, because the registry receives it only
        // for this type.
        __registry.Enum<global::SuperMetroid.Core.Spatial.PictureFlip>(new StateGraphName("SuperMetroid.Core.Spatial.PictureFlip"), true);
        __registry.Enum<global::SuperMetroid.Core.Spatial.RotationDirection>(new StateGraphName("SuperMetroid.Core.Spatial.RotationDirection"));
        __registry.Enum<global::SuperMetroid.Core.Spatial.StraightDirection>(new StateGraphName("SuperMetroid.Core.Spatial.StraightDirection"));
        __registry.Enum<global::SuperMetroid.Core.Spatial.VerticalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.VerticalDirection"));
        // World enums, including one from the nested World.RoomStates namespace, whose full path
        // is kept in its registered name.
        __registry.Enum<global::SuperMetroid.Core.World.RoomMainOutcome>(new StateGraphName("SuperMetroid.Core.World.RoomMainOutcome"));
        __registry.Enum<global::SuperMetroid.Core.World.RoomStates.RoomTurningFloor>(new StateGraphName("SuperMetroid.Core.World.RoomStates.RoomTurningFloor"));
        __registry.Enum<global::SuperMetroid.Core.World.TourianStatueDescentPhase>(new StateGraphName("SuperMetroid.Core.World.TourianStatueDescentPhase"));
    }
}
