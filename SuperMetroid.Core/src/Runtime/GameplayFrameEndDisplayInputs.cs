using System.Runtime.CompilerServices;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Runtime;

/// <summary>Display-only facts at the end of a gameplay frame.</summary>
public sealed partial record GameplayFrameEndDisplayInputs(
    ScreenLayers? DoorTransitionShownLayers,
    ScrollingSkyLayer ScrollingSky,
    SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltDistortion CrocomireMelt,
    bool MotherBrainAscentShowing,
    SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamRenderSnapshot? RainbowBeam,
    SuperMetroid.Core.Areas.Ceres.CeresHazeRenderSnapshot? CeresHaze,
    SuperMetroid.Core.Fx.Artwork.CeresHazeTints CeresHazeTints,
    SuperMetroid.Core.Samus.Projectiles.PowerBombRenderSnapshot PowerBomb,
    MessageBoxLayer MessageBox,
    SuperMetroid.Core.Samus.Abilities.SamusSuitPickupBeam? SuitPickupBeam,
    SuperMetroid.Core.Samus.Abilities.SamusXrayDisplaySnapshot? Xray);
