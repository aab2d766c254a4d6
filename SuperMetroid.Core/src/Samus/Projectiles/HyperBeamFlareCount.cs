/*
 * Plays a hyper beam flare animation backward from its last frame and turns the frame on show into
 * a projectile sprite for a given facing. An instance is built either fresh with FromLast or with
 * TakingOver from a player that was running forward. Either way it drives an AnimationPlayer of
 * its own. PlayBackward moves that player one step, and Composition reads whatever frame is then
 * shown. The player and the composition function are both written to and read from the state
 * graph, player first.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

internal sealed partial class HyperBeamFlareCount<TSegment, TPicture>
    : IHyperBeamFlareCount, IStateGraphNode
    where TSegment : struct
    where TPicture : struct
{
    /// <summary>
    /// Maps a facing and the shown picture to a sprite id. The caller supplies it, and it stays the
    /// same for the object's life because the field is readonly.
    /// </summary>
    private readonly Func<HorizontalDirection, TPicture, ProjectileSpriteId> composition;

    private HyperBeamFlareCount(
        AnimationPlayer<TSegment, TPicture, NoAnimationCue> player,
        Func<HorizontalDirection, TPicture, ProjectileSpriteId> composition)
    {
        Player = player;
        this.composition = composition;
    }

    /// <summary>
    /// Holds the current frame and its timing. Only the constructors set it.
    /// </summary>
    private AnimationPlayer<TSegment, TPicture, NoAnimationCue> Player { get; }

    /// <summary>
    /// Starts a new player on the animation and moves it straight to the animation's last frame.
    /// Backward playback therefore starts from the end.
    /// </summary>
    internal static HyperBeamFlareCount<TSegment, TPicture> FromLast(
        AnimationSegments<TSegment, TPicture, NoAnimationCue> segments,
        Animation<TSegment> animation,
        Func<HorizontalDirection, TPicture, ProjectileSpriteId> composition)
    {
        var player =
            AnimationPlayer<TSegment, TPicture, NoAnimationCue>.StartShowing(
                segments, animation, 1);
        // Moves the freshly started player to the animation's last frame before anything reads it.
        player.ShowLastFrame(animation, 3);

        return new HyperBeamFlareCount<TSegment, TPicture>(player, composition);
    }

    /// <summary>
    /// Continues from a forward player by working on a copy of it. The current frame stays shown
    /// for one update fewer than the forward player had left, but never fewer than one.
    /// </summary>
    internal static HyperBeamFlareCount<TSegment, TPicture> TakingOver(
        ShowingAnimationPlayer<TSegment, TPicture, NoAnimationCue> forward,
        Func<HorizontalDirection, TPicture, ProjectileSpriteId> composition)
    {
        var player = forward.Copy();
        // With UpdatesLeft 5 the hold is 4. With UpdatesLeft 1 or 0 it is 1, because Math.Max
        // keeps the hold from reaching zero or going negative.
        player.HoldShownFrameFor(Math.Max(forward.UpdatesLeft - 1, 1));

        return new HyperBeamFlareCount<TSegment, TPicture>(player, composition);
    }

    /// <summary>
    /// Returns null while the player shows no picture. Otherwise it passes the facing and that
    /// picture to the composition function.
    /// </summary>
    public ProjectileSpriteId? Composition(HorizontalDirection facing)
    {
        if (Player.Shown is not { } picture) return null;

        return composition(facing, picture);
    }

    /// <summary>
    /// Takes one backward step on the player and returns the player's own result unchanged.
    /// </summary>
    public bool PlayBackward() => Player.StepBackward(3, 1);

    /// <summary>
    /// Writes the state in restore order. There is no base class state here, so that is only this
    /// class's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2(__writer);
    }

    /// <summary>
    /// Declares two fields, then writes Player before composition. The reading constructor expects
    /// exactly this count and order, so both must change together.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2_0);
        __writer.Write(Player);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2_1);
        __writer.Write(composition);
    }

    /// <summary>
    /// Reports the same two children, under the same field keys, to a visitor walking the state
    /// graph.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2_0, Player);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2_1, composition);
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2(__visitor);
    }

    /// <summary>
    /// Rebuilds an instance from a reader. It registers the object with the reader first, then
    /// reads Player and composition in the order they were written.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private HyperBeamFlareCount(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2_0);
        Player = __reader.Read<AnimationPlayer<TSegment, TPicture, NoAnimationCue>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2_1);
        composition = __reader.Read<Func<HorizontalDirection, TPicture, ProjectileSpriteId>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => HyperBeamFlareCount<TSegment, TPicture>.__StateRegister(__registry);
    /// <summary>
    /// Registers this closed generic type only once; when Begin returns false the type is already
    /// known, which also stops the nested registrations below from looping. Along with the node, it
    /// registers the enum and player types that its fields depend on.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(HyperBeamFlareCount<TSegment, TPicture>)))
        {
            return;
        }
        __registry.Node<HyperBeamFlareCount<TSegment, TPicture>>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.HyperBeamFlareCount`2", new[] { typeof(TSegment), typeof(TPicture) }), (IStateGraphWriter __writer, HyperBeamFlareCount<TSegment, TPicture> __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2(__writer); }, (IStateGraphReader __reader) => new HyperBeamFlareCount<TSegment, TPicture>(__reader, default), (HyperBeamFlareCount<TSegment, TPicture> __value, IStateGraphVisitor __visitor) => { __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2(__visitor); }, null);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        AnimationPlayer<TSegment, TPicture, NoAnimationCue>.__StateRegister(__registry);
        __registry.Enum<HorizontalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"), false);
    }

    /// <summary>
    /// Field keys for Player and composition. Writing, reading and visiting all use these keys, so
    /// the three stay in step.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.HyperBeamFlareCount`2", "Player");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlareCount_2_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.HyperBeamFlareCount`2", "composition");
}
