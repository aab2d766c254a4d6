/*
 * Registers a fixed batch of 200 enum types with an IStateGraphRegistry. Each enum is paired with
 * a StateGraphName built from a string literal. All but the last registration come from the
 * SuperMetroid.Core.Enemies namespace tree, grouped by enemy sub-namespace, and the final one
 * comes from SuperMetroid.Core.Escape.Artwork. The work sits in one private static method of the
 * partial GeneratedStateGraph class and keeps no state of its own, so everything it produces ends
 * up in the registry passed in. The calls run straight down with no branching, so one invocation
 * makes every registration in listing order.
 */
using System;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// The registry is the method's only input and nothing is returned. The parameter is first
    /// dereferenced at the first call with no null check, so a null registry throws
    /// NullReferenceException before anything is registered. No try/catch surrounds the calls: if
    /// one Enum call throws, the registrations above it stay in the registry and the ones below
    /// never run. Calling the method twice repeats all 200 calls, and this method does nothing to
    /// guard against that.
    /// </summary>
    private static void Enums2(IStateGraphRegistry __registry)
    {
        // Each call names the same enum twice: once as the generic type argument and once in the
        // literal given to StateGraphName. In every call here, that literal is the type's
        // namespace-qualified name without the global:: prefix. Renaming or moving an enum updates
        // or breaks the type argument at compile time but leaves the literal untouched, so the
        // string has to be edited by hand to keep the two in step. The FuneNamihe namespace
        // supplies only NamiheAction, whose name does not repeat the namespace.
        __registry.Enum<global::SuperMetroid.Core.Enemies.FuneNamihe.NamiheAction>(new StateGraphName("SuperMetroid.Core.Enemies.FuneNamihe.NamiheAction"));
        // The global:: qualifier makes the compiler resolve SuperMetroid from the root namespace.
        // Because this code sits inside SuperMetroid.Core, a plain SuperMetroid could otherwise
        // bind to a type or namespace of that name nested under SuperMetroid.Core. The Gunship
        // block that starts here holds eight enums, from GunshipBottomPiece to GunshipSegment.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipBottomPiece>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipBottomPiece"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipDustCue>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipDustCue"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipDustSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipDustSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipFrameEvent>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipFrameEvent"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipLoadScenario>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipLoadScenario"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipMember>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipMember"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipPhase>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipPhase"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipSegment"));
        // Five Hibashi enums follow, with HibashiStepWidth last because entries run in
        // alphabetical order of their full names.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hibashi.HibashiAction>(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hibashi.HibashiCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hibashi.HibashiMember>(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiMember"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hibashi.HibashiSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hibashi.HibashiStepWidth>(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiStepWidth"));
        // HitboxContactKind sits directly in SuperMetroid.Core.Enemies rather than in a
        // sub-namespace. It still falls between the Hibashi and Hopper blocks because the full
        // names are compared as strings: "Enemies.Hibashi." precedes "Enemies.HitboxContactKind"
        // at the third letter of the last segment ('b' before 't'), and "Enemies.Hoppers." follows
        // it ('i' before 'o').
        __registry.Enum<global::SuperMetroid.Core.Enemies.HitboxContactKind>(new StateGraphName("SuperMetroid.Core.Enemies.HitboxContactKind"));
        // Seven Hopper enums are registered here. Besides the action, cue, phase and segment set,
        // they include HopperHopSize, HopperKind and HopperSurface.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hoppers.HopperAction>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hoppers.HopperCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hoppers.HopperHopSize>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperHopSize"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hoppers.HopperKind>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hoppers.HopperPhase>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperPhase"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hoppers.HopperSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hoppers.HopperSurface>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperSurface"));
        // The four Kago entries include three KagoBug enums. Those live in the Kago namespace
        // itself, so their literals start with "SuperMetroid.Core.Enemies.Kago." and not with a
        // separate bug namespace.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Kago.KagoBugMotion>(new StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoBugMotion"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Kago.KagoBugProjectileCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoBugProjectileCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Kago.KagoBugProjectileSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoBugProjectileSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Kago.KagoSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoSegment"));
        // The KiHunters block has ten entries. KiHunterAcidSpitSegment comes before KiHunterAction
        // because, after the shared "KiHunterAc", "i" sorts before "t".
        __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidMotion>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidMotion"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitSegment>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAction>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterMember>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterMember"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment"));
        // The three wing-related entries close the KiHunters block. KiHunterWingAction and
        // KiHunterWingMovement precede KiHunterWings, since "A" and "M" come before "s" whether or
        // not letter case is considered.
        __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingAction>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingMovement>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingMovement"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWings>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterWings"));
        // The two Kzan enums, KzanAction and KzanSegment, are registered under the Kzan namespace.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Kzan.KzanAction>(new StateGraphName("SuperMetroid.Core.Enemies.Kzan.KzanAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Kzan.KzanSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Kzan.KzanSegment"));
        // The LavaJumpers namespace holds two NorfairLavaJumper enums and also SqueeptAction. The
        // literal for SqueeptAction therefore reads "...Enemies.LavaJumpers.SqueeptAction", and a
        // literal naming a Squeept namespace would not match the type argument.
        __registry.Enum<global::SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperSegment>(new StateGraphName("SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.LavaJumpers.SqueeptAction>(new StateGraphName("SuperMetroid.Core.Enemies.LavaJumpers.SqueeptAction"));
        // Fourteen Magdollite enums start here, the second-largest block in this method. They are
        // spread across Body, Glow, Head, Lava and Overlay prefixes, plus MagdolliteMember and
        // MagdolliteRiseStage at the end.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyAction>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodySegment>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodySegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlow>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlow"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadAction>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteMember>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteMember"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayAction>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlaySegment>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlaySegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteRiseStage>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteRiseStage"));
        // MamaTurtles holds six enums: an Action, CueKind and Segment trio for BabyTurtle, then
        // the same trio for MamaTurtle. Baby sorts first because "B" precedes "M".
        __registry.Enum<global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleAction>(new StateGraphName("SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleSegment>(new StateGraphName("SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleAction>(new StateGraphName("SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleSegment>(new StateGraphName("SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleSegment"));
        // The four Oum enums belong to the MaridiaSnails namespace, so their literals use that
        // namespace name, not Oum.
        __registry.Enum<global::SuperMetroid.Core.Enemies.MaridiaSnails.OumAction>(new StateGraphName("SuperMetroid.Core.Enemies.MaridiaSnails.OumAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MaridiaSnails.OumBouncePhase>(new StateGraphName("SuperMetroid.Core.Enemies.MaridiaSnails.OumBouncePhase"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MaridiaSnails.OumCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.MaridiaSnails.OumCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MaridiaSnails.OumSegment>(new StateGraphName("SuperMetroid.Core.Enemies.MaridiaSnails.OumSegment"));
        // The Metaree namespace supplies only MetareeAction. The SkreeMetaree-prefixed enums are
        // registered further down under the Skree namespace, and their literals must say Skree.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Metaree.MetareeAction>(new StateGraphName("SuperMetroid.Core.Enemies.Metaree.MetareeAction"));
        // The Metroids namespace covers five enums: three with a Metroid prefix and two with a
        // Mochtroid prefix. The Mochtroid ones come after MetroidSegment because "Mo" follows
        // "Me".
        __registry.Enum<global::SuperMetroid.Core.Enemies.Metroids.MetroidCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Metroids.MetroidCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Metroids.MetroidMovement>(new StateGraphName("SuperMetroid.Core.Enemies.Metroids.MetroidMovement"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Metroids.MetroidSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Metroids.MetroidSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Metroids.MochtroidMovementMode>(new StateGraphName("SuperMetroid.Core.Enemies.Metroids.MochtroidMovementMode"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Metroids.MochtroidSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Metroids.MochtroidSegment"));
        // The MorphBallEye block registers four enums, including MorphBallEyeBeamPhase and
        // MorphBallEyeMountSide.
        __registry.Enum<global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeAction>(new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamPhase>(new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamPhase"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountSide>(new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountSide"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeSegment>(new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeSegment"));
        // MotherBrainTubePiece and NonSquareSlopes, like HitboxContactKind, are declared directly
        // in the Enemies namespace. Eight such top-level Enemies enums appear in this method,
        // interleaved with the sub-namespace blocks according to their full names.
        __registry.Enum<global::SuperMetroid.Core.Enemies.MotherBrainTubePiece>(new StateGraphName("SuperMetroid.Core.Enemies.MotherBrainTubePiece"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.NonSquareSlopes>(new StateGraphName("SuperMetroid.Core.Enemies.NonSquareSlopes"));
        // The two NoobTube enums cover piece motion and shard flicker. The NoobTube prefix sorts
        // after NonSquareSlopes and before NormalShotHit.
        __registry.Enum<global::SuperMetroid.Core.Enemies.NoobTube.NoobTubePieceMotion>(new StateGraphName("SuperMetroid.Core.Enemies.NoobTube.NoobTubePieceMotion"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.NoobTube.NoobTubeShardFlicker>(new StateGraphName("SuperMetroid.Core.Enemies.NoobTube.NoobTubeShardFlicker"));
        // NormalShotHit is another enum declared directly in the Enemies namespace, with no
        // sub-namespace in its literal.
        __registry.Enum<global::SuperMetroid.Core.Enemies.NormalShotHit>(new StateGraphName("SuperMetroid.Core.Enemies.NormalShotHit"));
        // Five NuclearWaffle enums follow, all in the Nuclear namespace. Their names carry the
        // longer NuclearWaffle prefix, and the literals must include both parts.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAction>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleProjectileSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleProjectileSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepDirection>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepDirection"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleTurnState>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleTurnState"));
        // The Owtch namespace supplies two enums, OwtchBehaviorState and OwtchSegment.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Owtch.OwtchBehaviorState>(new StateGraphName("SuperMetroid.Core.Enemies.Owtch.OwtchBehaviorState"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Owtch.OwtchSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Owtch.OwtchSegment"));
        // The PipeBugs namespace supplies five enums. Two are Brinstar-prefixed, one is
        // Norfair-prefixed, one is Yellow-prefixed, and PipeBugSegment has no prefix and sits
        // between the Norfair and Yellow entries.
        __registry.Enum<global::SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugAction>(new StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugKind>(new StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugAction>(new StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.PipeBugs.PipeBugSegment>(new StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.PipeBugSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugAction>(new StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugAction"));
        // Four Platform enums are registered here, two of them for vertical art and vertical
        // movement.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Platforms.PlatformKind>(new StateGraphName("SuperMetroid.Core.Enemies.Platforms.PlatformKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Platforms.PlatformSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Platforms.PlatformSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Platforms.PlatformVerticalArt>(new StateGraphName("SuperMetroid.Core.Enemies.Platforms.PlatformVerticalArt"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Platforms.PlatformVerticalMovement>(new StateGraphName("SuperMetroid.Core.Enemies.Platforms.PlatformVerticalMovement"));
        // The Polyp block pairs PolypAction and PolypSegment with two PolypRock enums. The Rock
        // pair sorts between Action and Segment.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Polyp.PolypAction>(new StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Polyp.PolypRockMovement>(new StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypRockMovement"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Polyp.PolypRockSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypRockSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypSegment"));
        // The Powamp namespace supplies ten enums, covering balloon pose, segment and sequence,
        // body and spike segments, contact, hold, member and wiggle stop.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampAction>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampBalloonPose>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloonPose"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampBalloonSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloonSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampBalloonSequence>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloonSequence"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampBodySegment>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBodySegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampContact>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampContact"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampHold>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampHold"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampMember>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampMember"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampSpikeSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampSpikeSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampWiggleStop>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampWiggleStop"));
        // The Projectiles namespace supplies nine enums. Along with the EnemyProjectile-prefixed
        // ones, it holds DustExplosionAnimation, the two KraidRock enums and SingleMotion, so
        // their literals must name Projectiles as the namespace.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.DustExplosionAnimation>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.DustExplosionAnimation"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDepth>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDepth"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"));
        // This is the only call in the method that passes a second argument, true. The other 199
        // calls pass just the name. Whatever that parameter of IStateGraphRegistry.Enum controls
        // applies, within this method, to EnemyProjectilePropertyFlags alone. Dropping the
        // argument, or copying it onto another line, changes what the registry receives for that
        // type.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectilePropertyFlags>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectilePropertyFlags"), true);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileSamusTouch>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileSamusTouch"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockCue>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockCue"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.SingleMotion>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.SingleMotion"));
        // Four Puyo enums, covering action, airborne movement, hop type and segment, are
        // registered in alphabetical order.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Puyo.PuyoAction>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Puyo.PuyoAirborneMovement>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoAirborneMovement"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Puyo.PuyoHopType>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoHopType"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Puyo.PuyoSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoSegment"));
        // The Rios namespace holds three families of three enums each: Geruta, Holtz and Rio. Each
        // family has an Action and a Segment, and each has one more enum: Flames for Geruta and
        // CueKind for the other two.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.GerutaAction>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.GerutaFlames>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaFlames"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.GerutaSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.HoltzAction>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.HoltzAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.HoltzCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.HoltzCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.HoltzSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.HoltzSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.RioAction>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.RioAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.RioCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.RioCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.RioSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.RioSegment"));
        // Only RipperSegment comes from the Ripper namespace. "Rios." sorts before "Ripper."
        // because "o" precedes "p".
        __registry.Enum<global::SuperMetroid.Core.Enemies.Ripper.RipperSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Ripper.RipperSegment"));
        // RoomEnemyProjectileKind is declared directly in the Enemies namespace, not in
        // Projectiles, so its literal has no Projectiles segment.
        __registry.Enum<global::SuperMetroid.Core.Enemies.RoomEnemyProjectileKind>(new StateGraphName("SuperMetroid.Core.Enemies.RoomEnemyProjectileKind"));
        // The two Sbug enums are SbugAction and SbugActivationBehavior.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Sbug.SbugAction>(new StateGraphName("SuperMetroid.Core.Enemies.Sbug.SbugAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Sbug.SbugActivationBehavior>(new StateGraphName("SuperMetroid.Core.Enemies.Sbug.SbugActivationBehavior"));
        // Five Shaktool enums follow, covering chain phase, cue kind, segment, segment motion and
        // wall response.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainPhase>(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainPhase"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentMotion>(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentMotion"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolWallResponse>(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolWallResponse"));
        // ShotDeathAnimationRule is declared directly in the Enemies namespace. It lands between
        // Shaktool and Shutters because "Sha" < "Sho" < "Shu".
        __registry.Enum<global::SuperMetroid.Core.Enemies.ShotDeathAnimationRule>(new StateGraphName("SuperMetroid.Core.Enemies.ShotDeathAnimationRule"));
        // The Shutters namespace registers four enums: growing and vertical shutter actions plus a
        // shared segment and trigger mode.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Shutters.GrowingShutterAction>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.GrowingShutterAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Shutters.ShutterSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Shutters.ShutterTriggerMode>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterTriggerMode"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Shutters.VerticalShutterAction>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.VerticalShutterAction"));
        // Four Skree entries start here. Three of them carry a SkreeMetaree prefix but are still
        // declared in the Skree namespace, which is why they sit here and not next to
        // MetareeAction.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Skree.SkreeAction>(new StateGraphName("SuperMetroid.Core.Enemies.Skree.SkreeAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Skree.SkreeMetareeCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Skree.SkreeMetareeSegment"));
        // The three Skultera enums are SkulteraAction, SkulteraCueKind and SkulteraSegment.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Skultera.SkulteraAction>(new StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Skultera.SkulteraCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Skultera.SkulteraSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraSegment"));
        // SlopeSurface is declared directly in the Enemies namespace, alongside NonSquareSlopes.
        __registry.Enum<global::SuperMetroid.Core.Enemies.SlopeSurface>(new StateGraphName("SuperMetroid.Core.Enemies.SlopeSurface"));
        // The SpacePirates block is the largest here, with fifteen enums. It includes five Ninja
        // enums, one of them NinjaPirateClawFlight, then PirateLaserSpeed, two
        // SpacePirateProjectile enums, three WalkingSpacePirate enums and four WallSpacePirate
        // enums. Walking precedes Wall because "k" sorts before "l".
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.NinjaPirateClawFlight>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaPirateClawFlight"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateAction>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSegment>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateStartPost>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateStartPost"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.PirateLaserSpeed>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.PirateLaserSpeed"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileSegment>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateAction>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSegment>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateShotWatch>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateShotWatch"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateAction>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbDirection>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbDirection"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateJumpSpeed>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateJumpSpeed"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateSegment>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateSegment"));
        // Three Spark enums are registered. "SpacePirates." sorts before "Sparks." because "c"
        // precedes "r".
        __registry.Enum<global::SuperMetroid.Core.Enemies.Sparks.SparkAction>(new StateGraphName("SuperMetroid.Core.Enemies.Sparks.SparkAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Sparks.SparkCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Sparks.SparkCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Sparks.SparkSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Sparks.SparkSegment"));
        // TouchDeathAnimation is the last of the eight enums declared directly in the Enemies
        // namespace.
        __registry.Enum<global::SuperMetroid.Core.Enemies.TouchDeathAnimation>(new StateGraphName("SuperMetroid.Core.Enemies.TouchDeathAnimation"));
        // The Waver namespace supplies WaverAction, WaverCueKind and WaverSegment.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Waver.WaverAction>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Waver.WaverCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Waver.WaverSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverSegment"));
        // The WorkRobots namespace supplies six enums, covering cue kind, glow placement and
        // segment, laser and laser segment, and the robot's own segment.
        __registry.Enum<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowPlace>(new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowPlace"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowSegment>(new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaser>(new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaser"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserSegment>(new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSegment>(new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSegment"));
        // SamusAxisMotion is declared in the WreckedShip namespace, so its literal reads
        // "...Enemies.WreckedShip.SamusAxisMotion". It is registered with the three
        // WreckedShipGhost enums that follow.
        __registry.Enum<global::SuperMetroid.Core.Enemies.WreckedShip.SamusAxisMotion>(new StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.SamusAxisMotion"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostAction>(new StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility>(new StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostSegment>(new StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostSegment"));
        // The YappingMaws namespace supplies six enums, including YappingMawAim,
        // YappingMawBodyProjectileSegment and YappingMawCurlPhase.
        __registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAction>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAim>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawAim"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurlPhase>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurlPhase"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawSegment>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawSegment"));
        // Five Yard enums follow, covering behavior, cue kind, direction, movement and segment.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardBehavior>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardBehavior"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardCueKind"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardDirection>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardDirection"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardMovement>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardMovement"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardSegment"));
        // ZoaAction and ZoaSegment close the Enemies part of the list.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Zoa.ZoaAction>(new StateGraphName("SuperMetroid.Core.Enemies.Zoa.ZoaAction"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Zoa.ZoaSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Zoa.ZoaSegment"));
        // This is the only registration outside the Enemies tree. Because it is the last call, it
        // happens only if all 199 calls above it return without throwing.
        __registry.Enum<global::SuperMetroid.Core.Escape.Artwork.EscapeTimerAnchor>(new StateGraphName("SuperMetroid.Core.Escape.Artwork.EscapeTimerAnchor"));
    }
}
