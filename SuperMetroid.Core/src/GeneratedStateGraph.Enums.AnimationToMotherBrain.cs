/*
 * Registers a fixed list of 200 enum types with the IStateGraphRegistry handed to it, one
 * `Enum<T>` call per type. Each call passes the type three ways: as the generic argument, as its
 * full name in a verbatim string, and with a boolean. The string is wrapped in a target-typed
 * `new(...)`, so it is converted into whatever key type the registry's parameter declares. The
 * boolean is `true` for exactly four types (BlendedLayers, ScreenLayers, SpriteMirror and
 * MotherBrainHitboxParts) and `false` for the other 196. The method holds no state, so the list is
 * the whole contract between this class and the registry.
 */
namespace SuperMetroid.Core;
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Runs the 200 registrations top to bottom against `__registry` and returns nothing. It keeps
    /// no fields or counters, so calling it twice on the same registry repeats every call with
    /// identical arguments. Calling it on a different registry gives that registry the same set.
    /// The registrations are grouped by namespace, and within the list full names run
    /// alphabetically with letter case ignored. A new enum can be slotted into that order by its
    /// full name. Each type appears once, and each string is distinct.
    /// </summary>
    private static void Enums0(IStateGraphRegistry __registry)
    {
		// Every call has this shape. `global::` starts name lookup at the global namespace.
		// Without it, the lookup would begin from inside `SuperMetroid.Core`, and a nested type or
		// namespace named `SuperMetroid` could capture the reference. `new(...)` builds the
		// registry's key type from the string, and the `@` verbatim literal is taken character for
		// character. In every call the string equals the generic argument with `global::` removed.
		// Renaming or moving an enum therefore means editing both places, or the key and the type
		// will name different things.
		__registry.Enum<global::SuperMetroid.Core.Animation.AnimationMotion>(new(@"SuperMetroid.Core.Animation.AnimationMotion"), false);
		// Second of three registrations under `SuperMetroid.Core.Animation`. All three pass
		// `false`.
		__registry.Enum<global::SuperMetroid.Core.Animation.AnimationPlaceStage>(new(@"SuperMetroid.Core.Animation.AnimationPlaceStage"), false);
		__registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new(@"SuperMetroid.Core.Animation.NoAnimationCue"), false);
		// First of 18 registrations under `SuperMetroid.Core.Areas.Ceres`, running from
		// CeresBabyPose to CeresSteamVariant. Names that share a prefix sort by their next
		// letters. For example, CeresBabySegment comes before CeresBabyShade because `e` precedes
		// `h` after the shared `CeresBabyS`. All 18 pass `false`.
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresBabyPose>(new(@"SuperMetroid.Core.Areas.Ceres.CeresBabyPose"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresBabySegment>(new(@"SuperMetroid.Core.Areas.Ceres.CeresBabySegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresBabyShade>(new(@"SuperMetroid.Core.Areas.Ceres.CeresBabyShade"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresDoorCueKind>(new(@"SuperMetroid.Core.Areas.Ceres.CeresDoorCueKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresDoorSegment>(new(@"SuperMetroid.Core.Areas.Ceres.CeresDoorSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>(new(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment>(new(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorPhase>(new(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisLook>(new(@"SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisLook"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisSegment>(new(@"SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresGetawayWingBeat>(new(@"SuperMetroid.Core.Areas.Ceres.CeresGetawayWingBeat"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresRidleyRoomDoorLook>(new(@"SuperMetroid.Core.Areas.Ceres.CeresRidleyRoomDoorLook"), false);
		// CeresShaftOutcome and CeresShaftSweep are separate types with separate calls.
		// Registering one has no effect, in this code, on the other.
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresShaftOutcome>(new(@"SuperMetroid.Core.Areas.Ceres.CeresShaftOutcome"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresShaftSweep>(new(@"SuperMetroid.Core.Areas.Ceres.CeresShaftSweep"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresSteamAction>(new(@"SuperMetroid.Core.Areas.Ceres.CeresSteamAction"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresSteamCueKind>(new(@"SuperMetroid.Core.Areas.Ceres.CeresSteamCueKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresSteamSegment>(new(@"SuperMetroid.Core.Areas.Ceres.CeresSteamSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresSteamVariant>(new(@"SuperMetroid.Core.Areas.Ceres.CeresSteamVariant"), false);
		// First of 13 registrations under `SuperMetroid.Core.Areas.Tourian`. Not every type name
		// here starts with `Tourian`: EscapeAcidRisePhase and OldTourianWallPhase sort ahead of
		// that prefix by their own first letters. All 13 pass `false`.
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.EscapeAcidRisePhase>(new(@"SuperMetroid.Core.Areas.Tourian.EscapeAcidRisePhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.OldTourianWallPhase>(new(@"SuperMetroid.Core.Areas.Tourian.OldTourianWallPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianAccessDraw>(new(@"SuperMetroid.Core.Areas.Tourian.TourianAccessDraw"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianAccessFloor>(new(@"SuperMetroid.Core.Areas.Tourian.TourianAccessFloor"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueRole>(new(@"SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueRole"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianSpriteStatue>(new(@"SuperMetroid.Core.Areas.Tourian.TourianSpriteStatue"), false);
		// TourianStatue is registered on its own, even though several later names in this group
		// extend it as a prefix. The shorter name sorts first, so it comes ahead of
		// TourianStatueBlockSegment.
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatue>(new(@"SuperMetroid.Core.Areas.Tourian.TourianStatue"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatueBlockSegment>(new(@"SuperMetroid.Core.Areas.Tourian.TourianStatueBlockSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatueDecorationMotion>(new(@"SuperMetroid.Core.Areas.Tourian.TourianStatueDecorationMotion"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion>(new(@"SuperMetroid.Core.Areas.Tourian.TourianStatueEffectMotion"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileCueKind>(new(@"SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileCueKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileSegment>(new(@"SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatueReleasePhase>(new(@"SuperMetroid.Core.Areas.Tourian.TourianStatueReleasePhase"), false);
		// First of 14 registrations under `SuperMetroid.Core.Assets`. This group holds three of
		// the four calls that pass `true`: BlendedLayers, ScreenLayers and SpriteMirror. Every
		// other Assets type passes `false`.
		__registry.Enum<global::SuperMetroid.Core.Assets.ActorDepth>(new(@"SuperMetroid.Core.Assets.ActorDepth"), false);
		__registry.Enum<global::SuperMetroid.Core.Assets.ActorLayering>(new(@"SuperMetroid.Core.Assets.ActorLayering"), false);
		// One of the four calls whose boolean is `true`. Tracing it: the generic argument is
		// `Assets.BlendedLayers`, the string is the same full name, and the flag is `true`.
		// BlendedLayers sits before BlendOperation because the list ignores case. Comparing by raw
		// character codes would put uppercase `O` (79) ahead of lowercase `e` (101) and reverse
		// the pair.
		__registry.Enum<global::SuperMetroid.Core.Assets.BlendedLayers>(new(@"SuperMetroid.Core.Assets.BlendedLayers"), true);
		// Passes `false`, unlike the BlendedLayers call above it. The flag is chosen per type, not
		// per namespace.
		__registry.Enum<global::SuperMetroid.Core.Assets.BlendOperation>(new(@"SuperMetroid.Core.Assets.BlendOperation"), false);
		__registry.Enum<global::SuperMetroid.Core.Assets.ColorChannel>(new(@"SuperMetroid.Core.Assets.ColorChannel"), false);
		__registry.Enum<global::SuperMetroid.Core.Assets.EncounterArtwork>(new(@"SuperMetroid.Core.Assets.EncounterArtwork"), false);
		__registry.Enum<global::SuperMetroid.Core.Assets.FadeArithmetic>(new(@"SuperMetroid.Core.Assets.FadeArithmetic"), false);
		__registry.Enum<global::SuperMetroid.Core.Assets.GameplayFadeSpares>(new(@"SuperMetroid.Core.Assets.GameplayFadeSpares"), false);
		__registry.Enum<global::SuperMetroid.Core.Assets.GameplayPictures>(new(@"SuperMetroid.Core.Assets.GameplayPictures"), false);
		__registry.Enum<global::SuperMetroid.Core.Assets.GradualFadeDirection>(new(@"SuperMetroid.Core.Assets.GradualFadeDirection"), false);
		// Second Assets call with `true`. Only this entry, SpriteMirror and BlendedLayers carry it
		// among the 14 Assets types.
		__registry.Enum<global::SuperMetroid.Core.Assets.ScreenLayers>(new(@"SuperMetroid.Core.Assets.ScreenLayers"), true);
		// Third Assets call with `true`. SpriteSheetId and SpriteSourceKind share the `Sprite`
		// prefix but pass `false`, so the flag cannot be inferred from the name.
		__registry.Enum<global::SuperMetroid.Core.Assets.SpriteMirror>(new(@"SuperMetroid.Core.Assets.SpriteMirror"), true);
		__registry.Enum<global::SuperMetroid.Core.Assets.SpriteSheetId>(new(@"SuperMetroid.Core.Assets.SpriteSheetId"), false);
		__registry.Enum<global::SuperMetroid.Core.Assets.SpriteSourceKind>(new(@"SuperMetroid.Core.Assets.SpriteSourceKind"), false);
		// First of 11 registrations under `SuperMetroid.Core.Audio`. Three pairs appear here:
		// EnemySound/EnemySoundStop, RoomSound/RoomSoundStop and SamusSound/SamusSoundStop. In
		// each pair the shorter name sorts first because it is a prefix of the longer one. Each
		// member is its own type and gets its own call. All 11 pass `false`.
		__registry.Enum<global::SuperMetroid.Core.Audio.EnemySound>(new(@"SuperMetroid.Core.Audio.EnemySound"), false);
		__registry.Enum<global::SuperMetroid.Core.Audio.EnemySoundStop>(new(@"SuperMetroid.Core.Audio.EnemySoundStop"), false);
		__registry.Enum<global::SuperMetroid.Core.Audio.LowHealthModeEffect>(new(@"SuperMetroid.Core.Audio.LowHealthModeEffect"), false);
		__registry.Enum<global::SuperMetroid.Core.Audio.MusicDataSet>(new(@"SuperMetroid.Core.Audio.MusicDataSet"), false);
		__registry.Enum<global::SuperMetroid.Core.Audio.MusicTrack>(new(@"SuperMetroid.Core.Audio.MusicTrack"), false);
		__registry.Enum<global::SuperMetroid.Core.Audio.RoomSound>(new(@"SuperMetroid.Core.Audio.RoomSound"), false);
		__registry.Enum<global::SuperMetroid.Core.Audio.RoomSoundStop>(new(@"SuperMetroid.Core.Audio.RoomSoundStop"), false);
		__registry.Enum<global::SuperMetroid.Core.Audio.SamusSound>(new(@"SuperMetroid.Core.Audio.SamusSound"), false);
		__registry.Enum<global::SuperMetroid.Core.Audio.SamusSoundStop>(new(@"SuperMetroid.Core.Audio.SamusSoundStop"), false);
		// SoundEffectLibrary comes before SoundEffectPriorityEffect by the `L` versus `P` after
		// the shared `SoundEffect` prefix.
		__registry.Enum<global::SuperMetroid.Core.Audio.SoundEffectLibrary>(new(@"SuperMetroid.Core.Audio.SoundEffectLibrary"), false);
		__registry.Enum<global::SuperMetroid.Core.Audio.SoundEffectPriorityEffect>(new(@"SuperMetroid.Core.Audio.SoundEffectPriorityEffect"), false);
		// First of 15 registrations under `SuperMetroid.Core.Bosses.Botwoon`. BotwoonHole falls
		// between BotwoonHeadPose and BotwoonPathRoute because `He` < `Ho` < `Pa`. All 15 pass
		// `false`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegmentKind>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegmentKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyPhase>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonDeathProgress>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonDeathProgress"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAction>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAction"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAnimationSegmentKind>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAnimationSegmentKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCueKind>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCueKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadPose>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadPose"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonHole>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonHole"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPathRoute>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonPathRoute"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPathStep>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonPathStep"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPathTraversal>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonPathTraversal"), false);
		// BotwoonPhase follows BotwoonPathTraversal because, after `BotwoonP`, `a` precedes `h`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPhase>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonProjectileMotion>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonProjectileMotion"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSpitSegment>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonSpitSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonWallMutation>(new(@"SuperMetroid.Core.Bosses.Botwoon.BotwoonWallMutation"), false);
		// This type lives one namespace deeper, in `Bosses.Crocomire.Artwork`. Its string carries
		// the extra `Artwork` segment to match. It sorts ahead of the plain Crocomire types
		// because, at the first differing segment, `Artwork` begins with `A` and
		// `CrocomireArenaMutation` with `C`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireMeltingIllustration>(new(@"SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireMeltingIllustration"), false);
		// Remaining 15 registrations, all in `SuperMetroid.Core.Bosses.Crocomire`, run through
		// CrocomireTongueSegment. Together with the Artwork entry, the Crocomire group has 16
		// calls, all passing `false`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyAnimation>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyAnimation"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyColours>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyColours"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCueKind>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCueKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyInAcid>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyInAcid"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodySegment>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireBodySegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathColours>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathColours"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltRows>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltRows"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireMouth>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireMouth"), false);
		// CrocomirePhase precedes the three CrocomireProjectile types because `Ph` sorts before
		// `Pr`. Those three then order by Cue, Motion, Segment.
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomirePhase>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomirePhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileCue>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileCue"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileMotion>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileMotion"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileSegment>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireStepCondition>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireStepCondition"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireTongueSegment>(new(@"SuperMetroid.Core.Bosses.Crocomire.CrocomireTongueSegment"), false);
		// Eight registrations under `SuperMetroid.Core.Bosses.Draygon`, from DraygonBodyColours to
		// DraygonSegment. The three DraygonCannon types and the two DraygonProjectile types each
		// form a prefix run. All eight pass `false`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonBodyColours>(new(@"SuperMetroid.Core.Bosses.Draygon.DraygonBodyColours"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw>(new(@"SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonPhase>(new(@"SuperMetroid.Core.Bosses.Draygon.DraygonCannonPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonSegment>(new(@"SuperMetroid.Core.Bosses.Draygon.DraygonCannonSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonPhase>(new(@"SuperMetroid.Core.Bosses.Draygon.DraygonPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonProjectileCue>(new(@"SuperMetroid.Core.Bosses.Draygon.DraygonProjectileCue"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonProjectileSegment>(new(@"SuperMetroid.Core.Bosses.Draygon.DraygonProjectileSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonSegment>(new(@"SuperMetroid.Core.Bosses.Draygon.DraygonSegment"), false);
		// First of 33 registrations under `SuperMetroid.Core.Bosses.Kraid`, the second-largest
		// group. The four FakeKraid types come first because `F` sorts before `K`.
		// FakeKraidSpikeRow precedes FakeKraidSpit by `k` before `t`. All 33 pass `false`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectilePose>(new(@"SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectilePose"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.FakeKraidSegment>(new(@"SuperMetroid.Core.Bosses.Kraid.FakeKraidSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.FakeKraidSpikeRow>(new(@"SuperMetroid.Core.Bosses.Kraid.FakeKraidSpikeRow"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.FakeKraidSpit>(new(@"SuperMetroid.Core.Bosses.Kraid.FakeKraidSpit"), false);
		// Start of the Kraid-prefixed types, which run through KraidSunkPhase in alphabetical
		// order.
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidArmHitboxList>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidArmHitboxList"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidArmSwing>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidArmSwing"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidBackdropSettledColours>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidBackdropSettledColours"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidBodyAppearance>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidBodyAppearance"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidDeathPhase>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidDeathPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidFightPhase>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidFightPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidFootPhase>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidFootPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidGrowthPhase>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidGrowthPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimationResult>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimationResult"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidHeadCue>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidHeadCue"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidHeadSegment>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidHeadSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashSegment>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashShade>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashShade"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidLintEmergence>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidLintEmergence"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidLintPart>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidLintPart"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidLintPhase>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidLintPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidMouthShapeReadKind>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidMouthShapeReadKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidNailLaunchSide>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidNailLaunchSide"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidNailPart>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidNailPart"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidNailPhase>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidNailPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidPartCue>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidPartCue"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidPartSegment>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidPartSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidRisePhase>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidRisePhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidRockMotion>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidRockMotion"), false);
		// KraidRockMotion precedes KraidRoomMutation because, after `KraidRo`, `c` sorts before
		// `o`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidRoomMutation>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidRoomMutation"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidScrollLayout>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidScrollLayout"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidSinkStep>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidSinkStep"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidSunkPhase>(new(@"SuperMetroid.Core.Bosses.Kraid.KraidSunkPhase"), false);
		// First of 69 registrations for `SuperMetroid.Core.Bosses.MotherBrain`, the largest group
		// and the end of the list. This one sits in the nested `Artwork` namespace and sorts first
		// for the same reason as the Crocomire Artwork entry.
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainRainbowBeamSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainRainbowBeamSegment"), false);
		// The BabyMetroid types are declared in the `Bosses.MotherBrain` namespace, and their
		// strings keep that namespace. They come ahead of the MotherBrain-prefixed names because
		// `B` sorts before `M`. All 13 BabyMetroid calls pass `false`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAction>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAction"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAxisProgress>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAxisProgress"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCue>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCue"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFrame>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFrame"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHurtFlashSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHurtFlashSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHurtLook>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHurtLook"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembraneCue>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembraneCue"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembranePace>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembranePace"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidOnTarget>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidOnTarget"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSamusRainbowPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSamusRainbowPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidVisibilityRequest>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidVisibilityRequest"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidWallMutation>(new(@"SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidWallMutation"), false);
		// Start of the MotherBrain-prefixed types, which run to MotherBrainTurretSegment.
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAscentPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAscentPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttackPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttackPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBabySegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBabySegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueKind>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPlacement>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPlacement"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPose>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPose"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodySegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodySegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyStage>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyStage"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBrainAction>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBrainAction"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainContactPart>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainContactPart"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionStyle>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionStyle"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDescentPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDescentPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDrainedPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDrainedPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectCueKind>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectCueKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeLayer>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeLayer"), false);
		// MotherBrainFadeSegment precedes MotherBrainFakeDeathDraw because, after `MotherBrainFa`,
		// `d` sorts before `k`. MotherBrainFinishOffPhase follows, with `i` after `a`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraw>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraw"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFinishOffPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFinishOffPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainForm>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainForm"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassCue>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassCue"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraw>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraw"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShard>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShard"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamCue>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamCue"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadCueKind>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadCueKind"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadSegment"), false);
		// The fourth and last call with `true`, and the only one outside the Assets namespace. Its
		// MotherBrain neighbours on both sides pass `false`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHitboxParts>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHitboxParts"), true);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightStage>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightStage"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRowShape>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRowShape"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointExposure>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointExposure"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckMovement>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckMovement"), false);
		// Names containing digits follow the same order. The two Phase2 types precede the three
		// Phase3 types because `2` sorts before `3`. All five sit before
		// MotherBrainProjectileMotion because `h` sorts before `r` after `MotherBrainP`.
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2CorpseState>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2CorpseState"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2FightPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2FightPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3FightPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3FightPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3NeckPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3NeckPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3WalkingPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3WalkingPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileMotion>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileMotion"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamGrowth>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamGrowth"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRevivalPhase>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRevivalPhase"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutation>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutation"), false);
		// MotherBrainSecondPhaseAttack is registered separately from the Phase2 types above. It is
		// placed among the `S` names by its spelling, not next to them.
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainSecondPhaseAttack>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainSecondPhaseAttack"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStaggerDirection>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStaggerDirection"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStepEffect>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStepEffect"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeAction>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeAction"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeDropStage>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeDropStage"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretCue>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretCue"), false);
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDirection>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDirection"), false);
		// Final registration. After it the method returns, having made 200 calls in total: 3 + 18
		// + 13 + 14 + 11 + 15 + 16 + 8 + 33 + 69 across the ten namespace groups.
		__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretSegment>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretSegment"), false);
    }
}
