/*
 * Hands one registry object to the static __StateRegister method of each type listed below,
 * covering audio types and the Botwoon, Crocomire, Draygon and Kraid boss types. Types1 takes the
 * IStateGraphRegistry, stores nothing, returns nothing, and makes one call per type in a fixed
 * sequence with no loop or branch. The calls share no state other than the registry, which each
 * one receives unchanged. The directive on this line turns off warning CS0067 (an event that is
 * never used) from here to the end of the file, since no restore directive follows.
 */
#pragma warning disable 0067
namespace SuperMetroid.Core;
public static partial class GeneratedStateGraph {
    /// <summary>
    /// Calls run top to bottom on the caller's thread with no error handling. If any
    /// __StateRegister throws, the calls after it do not run and the exception reaches whoever
    /// called Types1. Each listed type must expose a static __StateRegister that is reachable from
    /// this class and accepts an IStateGraphRegistry, or this method does not compile. The method
    /// never checks __registry for null; it passes the reference straight to every callee.
    /// </summary>
    private static void Types1(IStateGraphRegistry __registry) {
        // The list is in full-name order with case ignored. For example, DraygonTurrets comes
        // before DraygonTurretTurn because, once case is dropped, 's' sorts before 't', whereas a
        // strict ordinal sort would put capital 'T' first. Keeping that order when adding a type
        // makes an absent or repeated entry easier to spot. A type listed twice gets its
        // __StateRegister called twice with the same registry, and the effect of that depends on
        // that method.
        SuperMetroid.Core.Audio.MusicTrackJsonConverter.__StateRegister(__registry);
        // MusicTrackKey and MusicTrackKeys on the next line are two distinct types, so each needs
        // its own call. The shorter name sorts first because it is a prefix of the longer one.
        SuperMetroid.Core.Audio.MusicTrackKey.__StateRegister(__registry);
        SuperMetroid.Core.Audio.MusicTrackKeys.__StateRegister(__registry);
        SuperMetroid.Core.Audio.OneShotSoundEffectClip.__StateRegister(__registry);
        SuperMetroid.Core.Audio.PcmSampleFormat.__StateRegister(__registry);
        SuperMetroid.Core.Audio.QueuedMusic.__StateRegister(__registry);
        SuperMetroid.Core.Audio.ReleasingClip.__StateRegister(__registry);
        // RoomMusic precedes RoomMusicEntry and RoomMusicTrack for the same prefix reason, and
        // those two follow it in the order of their first differing letter, 'e' before 't'.
        SuperMetroid.Core.Audio.RoomMusic.__StateRegister(__registry);
        SuperMetroid.Core.Audio.RoomMusicEntry.__StateRegister(__registry);
        SuperMetroid.Core.Audio.RoomMusicTrack.__StateRegister(__registry);
        SuperMetroid.Core.Audio.RoomSoundKeys.__StateRegister(__registry);
        SuperMetroid.Core.Audio.RoomSoundStopKeys.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SamusSoundKeys.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SamusSoundStopKeys.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SongChange.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SongTempo.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SoundEffectClipEntry.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SoundEffectClipPolicy.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SoundEffectClipShape.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SoundEffectId.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SoundEffectLibraries.__StateRegister(__registry);
        // Converter types such as this one and MusicTrackJsonConverter go through the same
        // registration call as the data types beside them. The list does not group them
        // separately.
        SuperMetroid.Core.Audio.SoundEffectPriorityEffectJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SoundEffectPriorityEffectKeys.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SoundEffectSetClipEntry.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SoundQueue.__StateRegister(__registry);
        SuperMetroid.Core.Audio.SoundRequest.__StateRegister(__registry);
        // Entries from here on are in the Bosses namespace. BossArtworkBinding sits directly under
        // Bosses.Artwork, so it sorts ahead of every boss-specific namespace, because 'Artwork'
        // precedes 'Botwoon', 'Crocomire', 'Draygon' and 'Kraid'.
        SuperMetroid.Core.Bosses.Artwork.BossArtworkBinding.__StateRegister(__registry);
        // Within each boss, the Artwork sub-namespace entries come first because the sort compares
        // the next name segment, and 'Artwork' precedes the boss name. That is why BotwoonShades
        // appears above BotwoonAnimations.
        SuperMetroid.Core.Bosses.Botwoon.Artwork.BotwoonShades.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.Artwork.BotwoonVisualDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegment.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyLook.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonDeathDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonFightDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAnimationSegment.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCue.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadFrame.__StateRegister(__registry);
        // HealthBand follows the Head entries because the names first differ at their fourth
        // letter, where 'l' sorts after 'd'.
        SuperMetroid.Core.Bosses.Botwoon.BotwoonHealthBand.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonHealthBandDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonHoleDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonMovement.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonNavigation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonNavigationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonPathDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonPathDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonReactions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonSoundDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonSpeedStage.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonSpeedStageDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonSpitAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonSpitVolley.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonWalkDestinations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonWallChange.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonWallCrumbleObject.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonWallMutationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Botwoon.BotwoonWallObjects.__StateRegister(__registry);
        // The Crocomire block starts here and runs to CrocomireVolley. Types ending in
        // Definitions, State and Entity are interleaved, because placement depends only on the
        // full name.
        SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireMeltingFrameNames.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireShades.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireSkeletonLookDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaChange.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaDraws.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaObjects.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBehaviorDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCollision.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCollisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCue.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyLayer.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeApproachStage.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeCollapse.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeCollapseDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeFragmentDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireCameraDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireColours.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireCorpseCollision.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireCorpseCollisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathStage.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathStageDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireEncounterAccess.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireFight.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireFightDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireFightDependencies.__StateRegister(__registry);
        // CrocomireMeltDistortion comes before CrocomireMelting because, after the shared 'Melt',
        // 'D' compares as 'd', which sorts before 'i'.
        SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltDistortion.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireMelting.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltingDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireMouthDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomirePartListingDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomirePowerBombReactions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireRandomDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireReactions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireRumbleDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireRumbleOscillation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireSkeleton.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireSkeletonAcceleration.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireSkeletonDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireSoundDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireSpikeMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireSpikeWallPiece.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireSpikeWallPieceState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireStep.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireStepDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireTongueEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireTongueState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Crocomire.CrocomireVolley.__StateRegister(__registry);
        // InstalledDraygonCannonFrames sits between DraygonShades and DraygonAnimations. It lives
        // under Draygon.Artwork, so that segment sets its place, not the first word of its type
        // name.
        SuperMetroid.Core.Bosses.Draygon.Artwork.DraygonBodyLayerFrameDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.Artwork.DraygonShades.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.Artwork.InstalledDraygonCannonFrames.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonArenaDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonArmsEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonBehaviorDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonBodyEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonBurialEvir.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonBurialEvirDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonBurialEvirDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCannonAnimationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCannonData.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCannonDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraws.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCannonLook.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCannonObject.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCannonObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCannonObjects.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCannonTerrain.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCollision.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCollisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonColours.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCombat.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonCue.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonDeath.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonEyeEffects.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonEyeEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonEyeState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonFacingPoses.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonGoop.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonGoopAttachedState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonGoopStep.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonGrab.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonGrabDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonHealthBand.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonHealthBandDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonIntro.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonIntroDanceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonIntroDancer.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonMovement.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonPart.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonPartListingDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonParts.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonPhaseStep.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonPhaseSteps.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonPhaseUpdate.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonProjectileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonProjectileAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonProjectileSpeeds.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonRandomDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonReactions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonShots.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonSoundDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonSwoopDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonSwoopPath.__StateRegister(__registry);
        // Swoops precedes SwoopStep for the case-ignoring reason above. With case dropped,
        // 'swoops' is a prefix of 'swoopstep', so the shorter name goes first, while an ordinal
        // sort would put 'S' before 's' and reverse them.
        SuperMetroid.Core.Bosses.Draygon.DraygonSwoops.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonSwoopStep.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonTailEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonTailPoses.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonTurrets.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Draygon.DraygonTurretTurn.__StateRegister(__registry);
        // The Kraid namespace entries close the list. Apart from KraidShades under Artwork, all of
        // them are FakeKraid types. A type whose full name sorts after
        // Bosses.Kraid.FakeKraidProjectiles would go below the last call.
        SuperMetroid.Core.Bosses.Kraid.Artwork.KraidShades.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Kraid.FakeKraidAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Kraid.FakeKraidBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Kraid.FakeKraidCue.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Kraid.FakeKraidEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Kraid.FakeKraidEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectileDefinitions.__StateRegister(__registry);
        // This is the last call. Types1 then returns without a value, so the only outcome a caller
        // can observe from this method is whether an exception came out of one of the calls.
        SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectiles.__StateRegister(__registry);
    }
}
