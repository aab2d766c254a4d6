/*
 * Gives each intro Baby actor a fixed animation, screen position and sprite colouring in one
 * value; every property read builds a new definition.
 */
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

internal readonly partial record struct IntroBabyActorDefinition(
    [property: StateGraphRestoreOrder(0)] IntroBabyAnimation Animation,
    [property: StateGraphRestoreOrder(1)] Offset16<ScreenPixels> Position,
    [property: StateGraphRestoreOrder(2)] IntroSpriteColouring Colouring);

internal static partial class IntroBabyActorDefinitions
{
    /// <summary>
    /// The egg and the confused Baby share the point (112, 155) and the discovery colouring, so the
    /// Baby stands where the egg lay.
    /// </summary>
    public static IntroBabyActorDefinition Egg => new(
        Animation: IntroBabyAnimation.Egg,
        Position: new Offset16<ScreenPixels>(112, 155),
        Colouring: IntroSpriteColouring.DiscoveryActors);

    /// <summary>
    /// Both laboratory Babies use the cross-fade colouring; the delivered one sits 28 pixels left
    /// of and 28 below the examined one at (112, 111).
    /// </summary>
    public static IntroBabyActorDefinition DeliveredBaby => new(
        Animation: IntroBabyAnimation.DeliveredBaby,
        Position: new Offset16<ScreenPixels>(84, 139),
        Colouring: IntroSpriteColouring.CrossFadeActors);

    public static IntroBabyActorDefinition ExaminedBaby => new(
        Animation: IntroBabyAnimation.ExaminedBaby,
        Position: new Offset16<ScreenPixels>(112, 111),
        Colouring: IntroSpriteColouring.CrossFadeActors);

    public static IntroBabyActorDefinition ConfusedBaby => new(
        Animation: IntroBabyAnimation.ConfusedBaby,
        Position: new Offset16<ScreenPixels>(112, 155),
        Colouring: IntroSpriteColouring.DiscoveryActors);
}
