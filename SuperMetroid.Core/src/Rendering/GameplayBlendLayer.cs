/*
 * Holds an immutable description of a gameplay scene drawn inside a screen window, with a blend
 * setting, an optional overlay layer behind it and two flags.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Rendering;

public sealed partial record GameplayBlendLayer : DisplayLayer, IStateGraphNode
{
    public GameplayBlendLayer(
        GameplaySceneLayer gameplay,
        ScreenWindow window,
        bool revealBlocks,
        GameplayBlend blend,
        OverlayBlendLayer? overlayBehind = null,
        bool backgroundBehind = false)
    {
        // Only gameplay and window are checked; overlayBehind may stay null, and both booleans
        // default to false.
        Ensure.NotNull(gameplay, nameof(gameplay));
        Ensure.NotNull(window, nameof(window));

        Gameplay = gameplay;
        Window = window;
        RevealBlocks = revealBlocks;
        Blend = blend;
        OverlayBehind = overlayBehind;
        BackgroundBehind = backgroundBehind;
    }

    public GameplaySceneLayer Gameplay { get; }

    public ScreenWindow Window { get; }

    public bool RevealBlocks { get; }

    public GameplayBlend Blend { get; }

    public OverlayBlendLayer? OverlayBehind { get; }

    public bool BackgroundBehind { get; }
}
