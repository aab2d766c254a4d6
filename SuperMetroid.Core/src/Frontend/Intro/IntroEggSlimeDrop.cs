/*
 * Animates one drop of slime from the baby's position. Each update moves it by a fixed horizontal
 * drift plus a vertical speed that depends on how long it has been falling. Once its screen Y
 * reaches 168 it switches to the impact animation. Step advances the motion and then the sprite's
 * own animation, and Draw hands the sprite to the shared cinematic drawing path. The sprite,
 * launch data, fall countdown and phase are saved and restored through the state graph in one
 * fixed order.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

internal sealed partial class IntroEggSlimeDrop : IStateGraphNode
{
    /// <summary>
    /// Starts as Launching, the first enum member, because nothing assigns it in the public
    /// constructor. Step sets it to Splashing once the drop lands.
    /// </summary>
    private IntroEggSlimeDropPhase _phase;

    internal readonly CinematicActor<
            IntroEggEffectAnimation,
            CinematicSpritePose,
            NoAnimationCue> sprite;
    private readonly IntroEggSlimeLaunch _launch;
    private readonly UpdateCountdown _fall;

    public IntroEggSlimeDrop(
        Offset16<ScreenPixels> babyPosition,
        IntroEggSlimeLaunch launch)
    {
        CinematicActorDefinition<IntroEggEffectAnimation> definition =
            IntroEggEffectDefinitions.SlimeDrop;
        _launch = launch;
        // Sized from the launch curve's update count. Its Age is the input that selects the
        // vertical speed on each update.
        _fall = UpdateCountdown.Lasting(launch.Fall.Updates);
        sprite = new CinematicActor<
            IntroEggEffectAnimation,
            CinematicSpritePose,
            NoAnimationCue>(
            babyPosition,
            IntroShades.Drawn(IntroSpriteColouring.DiscoveryActors),
            IntroEggEffectAnimations.Effects,
            definition.Animation);
    }

    public void Step()
    {
        // An inactive sprite gets neither movement nor animation steps, so the phase and countdown
        // stay as they are.
        if (!sprite.IsActive)
        {
            return;
        }
        if (_phase == IntroEggSlimeDropPhase.Launching)
        {
            // Both axes move before the landing test, so on the update that reaches the floor the
            // drop has already moved by that update's drift and fall speed.
            AddVelocity(Axis.Horizontal, _launch.Drift);
            AddVelocity(Axis.Vertical, _launch.Fall.Speed(_fall.Age));
            // The test reads ScreenPlace while movement writes Position. For example, a drop at Y
            // 166 whose move makes ScreenPlace.Y 169 starts SlimeImpact on that update and stops
            // moving after it.
            if (sprite.ScreenPlace.Y >= 168)
            {
                sprite.Start(IntroEggEffectAnimation.SlimeImpact);
                _phase = IntroEggSlimeDropPhase.Splashing;
            }
            else
            {
                // The countdown advances only on updates that do not land, so the landing update
                // reuses the current age and the curve stops advancing from then on.
                _fall.Count();
            }
        }
        // Runs on every active update in every phase, including the one that has just started
        // SlimeImpact, so the new animation gets its first step straight away.
        sprite.Step();
    }

    public void Draw(
        ScreenSprites screenSprites,
        IIntroCinematicSpritePresentation installedArt)
    {
        CinematicPoseActors.Draw(sprite, screenSprites, installedArt);
    }

    private void AddVelocity(
        Axis axis,
        SignedSixteenSixteen velocity)
    {
        // Adds the velocity in SignedSixteenSixteen units to one coordinate and replaces the whole
        // Position, leaving the other axis unchanged.
        sprite.Position = axis == Axis.Horizontal
            ? sprite.Position.WithX(
                sprite.Position.X + velocity)
            : sprite.Position.WithY(
                sprite.Position.Y + velocity);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_0 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop", @"sprite");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_1 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop", @"launch");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_2 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop", @"fall");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_3 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop", @"phase");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop(__writer);
    }

    /// <summary>
    /// The order here is sprite, launch, fall, then phase, and the reading constructor consumes the
    /// fields in exactly that order. Changing one side without the other breaks restoring.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_0);
        __writer.Write(sprite);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_1);
        __writer.WriteValue(_launch);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_2);
        __writer.Write(_fall);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_3);
        __writer.WriteEnum(_phase);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop(IStateGraphVisitor __visitor)
    {
        // Phase is an enum value rather than a node, so only the other three fields are reported
        // as children.
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_0, sprite);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_1, _launch);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_2, _fall);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop(__visitor);
    }

    [SetsRequiredMembers]
    private IntroEggSlimeDrop(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Reports the new instance to the reader before any field is read, and only then reads the
        // four fields.
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_0);
        sprite = __reader.Read<CinematicActor<IntroEggEffectAnimation, CinematicSpritePose, NoAnimationCue>>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_1);
        _launch = __reader.Read<IntroEggSlimeLaunch>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_2);
        _fall = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop_3);
        _phase = __reader.ReadEnum<IntroEggSlimeDropPhase>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop)))
        {
            return;
        }
        __registry.Node(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop"), static (IStateGraphWriter __writer, global::SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop(__writer), static (IStateGraphReader __reader) => new global::SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop(__reader, default), static (global::SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeDrop(__visitor));
        // Registers the actor's three enum type arguments and the actor type, then the phase enum,
        // after the node itself.
        __registry.Enum<IntroEggEffectAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEggEffectAnimation"), false);
        __registry.Enum<CinematicSpritePose>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.CinematicSpritePose"), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        CinematicActor<IntroEggEffectAnimation, CinematicSpritePose, NoAnimationCue>.__StateRegister(__registry);
        __registry.Enum<IntroEggSlimeDropPhase>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDropPhase"), false);
    }
}
