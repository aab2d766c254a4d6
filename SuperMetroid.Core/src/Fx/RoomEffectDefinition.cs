using System.Collections.Immutable;

using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// <summary>Inspectable source semantics of one room liquid, visor/headers FX, and block-effect choices.</summary>
/// <param name="LiquidStartLevel">Background-colour index for normal liquid topology primitive 1 (baked into the room artwork,
/// not per frame). Null when neither voids nor liquid surfaces are FX-written.</param>
/// <param name="LiquidTargetLevel">Background-colour index the liquid surface moves to (fx_liquidTargetY) — the level the room
/// ultimately settles at. Null when neither voids nor liquid surfaces are FX-written.</param>
/// <param name="LiquidLevelSpeed">Per-tick liquid surface-level change rate (0x24) — Up/Down direction from its sign, plus the
/// magnitude used by the per-type arithmetic. As a signed 8.8 value: whole part = sbyte ROM phase-2 velocity, fraction from the
/// ROM low byte when the table has one, else 0.</param>
/// <param name="LiquidMoveDelay">Frames to wait after the FX header applies before liquid begins moving (fx_timer).</param>
/// <param name="Type">Main FX profile selected by the header type/targets.</param>
/// <param name="VisorAnimation">Locked visor special-effect animation (0x28).</param>
/// <param name="EffectBlend">Background transparency/colour-layer blending mode; colour layers are real blend targets.</param>
/// <param name="Liquid">Whether liquid fill may render (0x34). False hides its recovered fill colour AND per-room liquid
/// animation.</param>
/// <param name="ColourEffects">The recovered Fx_Colour table rows looked up by FX x-position key.</param>
/// <param name="BlockAnimations">Block animation selected by the recovered Fx_Animated lookup.</param>
/// <param name="Tint">Architecture color-tint mode from FX header word 0x18.</param>
public sealed partial record RoomEffectDefinition(
    int? LiquidStartLevel,
    int? LiquidTargetLevel,
    SignedEightEight LiquidLevelSpeed,
    int LiquidMoveDelay,
    RoomFxType Type,
    RoomVisorAnimation VisorAnimation,
    RoomEffectBlend EffectBlend,
    RoomLiquid Liquid,
    ImmutableArray<ColourEffectId> ColourEffects,
    ImmutableArray<BlockAnimation> BlockAnimations,
    RoomEffectTint Tint);
