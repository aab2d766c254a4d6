/*
 * Names the five pictures of a flare burst and turns them into arrays of animation beats. Steady
 * and Gathering give every picture the same hold, in forward or reverse order, while Paced takes a
 * separate hold for each picture. The three Create methods all go through Spread, which stretches
 * any non-empty run of pictures over the five places. The rest of the file registers, writes,
 * rebuilds and visits a burst through the state graph registry, and each picture is written as an
 * enum twice: once under its argument name and once under its property name.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Projectiles;

// A burst of flare: a Spark, a FlareBall, and three FlareRings. Steady covers the whole cast; Paced drives each by its own hold.
internal sealed partial record FlareBurst(
    EnemyProjectileFrameId Spark,
    EnemyProjectileFrameId FlareBall,
    EnemyProjectileFrameId FlareRingCored,
    EnemyProjectileFrameId FlareRing,
    EnemyProjectileFrameId FlareRingFading) : IStateGraphNode
{
    /// <summary>
    /// The beats run Spark, FlareBall, FlareRingCored, FlareRing, FlareRingFading, each held for
    /// updates; Gathering lists the same five in reverse. The instance overload below passes this
    /// into this static form.
    /// </summary>
    internal static AnimationBeat<EnemyProjectileFrameId, TCue>.Unpaused[] Steady<TCue>(FlareBurst pictures, int updates) =>
        AnimationBeats<EnemyProjectileFrameId, TCue>.Steady(updates, [
            pictures.Spark,
            pictures.FlareBall,
            pictures.FlareRingCored,
            pictures.FlareRing,
            pictures.FlareRingFading]);

    /// <summary>The same hold for every picture, asked of the burst itself.</summary>
    internal AnimationBeat<EnemyProjectileFrameId, TCue>.Unpaused[] Steady<TCue>(int updates) => Steady<TCue>(this, updates);

    /// <summary>
    /// A burst cast from a run of pictures other than five: each of the five places takes the
    /// picture at its share of the run, so three pictures fill the places 0, 0, 1, 1, 2.
    /// </summary>
    internal static FlareBurst CreateHorizontalBurst(params EnemyProjectileFrameId[] pictures) => Spread(pictures);

    /// <inheritdoc cref="CreateHorizontalBurst"/>
    internal static FlareBurst CreateVerticalBurst(params EnemyProjectileFrameId[] pictures) => Spread(pictures);

    /// <inheritdoc cref="CreateHorizontalBurst"/>
    internal static FlareBurst CreateDiagonalBurst(params EnemyProjectileFrameId[] pictures) => Spread(pictures);

    private static FlareBurst Spread(EnemyProjectileFrameId[] pictures)
    {
        // Ensure.NotNull rejects a null array and hands the array back for the length check. An
        // empty array has to be refused here, because At(0) would otherwise read pictures[0] and
        // fail with an index error.
        if (Ensure.NotNull(pictures, nameof(pictures)).Length == 0)
        {
            throw new ArgumentException("A burst needs at least one picture.", nameof(pictures));
        }

        // Integer division maps place p to index p * n / 5, which stays below n for every p from 0
        // to 4. With seven pictures the places take indices 0, 1, 2, 4, 5, so pictures 3 and 6 are
        // skipped. With one picture, every place takes it, and with five the run is copied as it
        // is.
        EnemyProjectileFrameId At(int place) => pictures[place * pictures.Length / 5];
        return new FlareBurst(At(0), At(1), At(2), At(3), At(4));
    }

    // The burst run back to front.
    internal static AnimationBeat<EnemyProjectileFrameId, TCue>.Unpaused[] Gathering<TCue>(FlareBurst pictures, int updates) =>
        AnimationBeats<EnemyProjectileFrameId, TCue>.Steady(updates, [
            pictures.FlareRingFading,
            pictures.FlareRing,
            pictures.FlareRingCored,
            pictures.FlareBall,
            pictures.Spark]);

    // Paced lets each picture run on its own hold.
    internal static AnimationBeat<EnemyProjectileFrameId, TCue>.Unpaused[] Paced<TCue>(FlareBurst pictures, int spark, int flareBall, int flareRingCored, int flareRing, int flareRingFading) =>
    [
        new AnimationBeat<EnemyProjectileFrameId, TCue>.Frame(pictures.Spark, spark),
        new AnimationBeat<EnemyProjectileFrameId, TCue>.Frame(pictures.FlareBall, flareBall),
        new AnimationBeat<EnemyProjectileFrameId, TCue>.Frame(pictures.FlareRingCored, flareRingCored),
        new AnimationBeat<EnemyProjectileFrameId, TCue>.Frame(pictures.FlareRing, flareRing),
        new AnimationBeat<EnemyProjectileFrameId, TCue>.Frame(pictures.FlareRingFading, flareRingFading),
    ];
    /// <summary>
    /// This only forwards to the static registration, so registering through a burst instance does
    /// the same as calling __StateRegister directly.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin gates everything that follows: when it answers false, this call adds neither the
        // FlareBurst node nor the frame id enum.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Projectiles.FlareBurst)))
        {
            return;
        }

        // The node ties three callbacks to the name. A writer emits the restore-order block, a
        // reader builds a new burst through the two-argument constructor with a default restore
        // value, and a visitor hook is called for visiting.
        __registry.Node<global::SuperMetroid.Core.Enemies.Projectiles.FlareBurst>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.FlareBurst"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_FlareBurst(__writer);
        }, (__reader) =>
        {
            return new global::SuperMetroid.Core.Enemies.Projectiles.FlareBurst(__reader, default);
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Enemies_Projectiles_FlareBurst(__visitor);
        });
        // The pictures are written with WriteEnum, so their enum type is registered alongside the
        // node.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
    }

    /// <summary>
    /// The five pictures are written first in this block, under the parenthesised argument field
    /// names, and then in the own block under the plain property names. Both blocks declare five
    /// fields and list them in the same order, from Spark to FlareRingFading.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_FlareBurst(IStateGraphWriter __writer)
    {
        // This count matches the five Field and WriteEnum pairs that follow, so the two have to
        // change together.
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_0);
        __writer.WriteEnum(this.Spark);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_1);
        __writer.WriteEnum(this.FlareBall);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_2);
        __writer.WriteEnum(this.FlareRingCored);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_3);
        __writer.WriteEnum(this.FlareRing);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_4);
        __writer.WriteEnum(this.FlareRingFading);
        // The own block follows the argument block in the same write, so every burst writes ten
        // field entries in all.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_FlareBurst(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_FlareBurst(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_0);
        __writer.WriteEnum(this.Spark);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_1);
        __writer.WriteEnum(this.FlareBall);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_2);
        __writer.WriteEnum(this.FlareRingCored);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_3);
        __writer.WriteEnum(this.FlareRing);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_4);
        __writer.WriteEnum(this.FlareRingFading);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_FlareBurst(IStateGraphVisitor __visitor)
    {
        // The own visit is empty: the five pictures are only written and are never handed to the
        // visitor.
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_FlareBurst(__visitor);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_FlareBurst(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// These descriptors pair the type name with each property name. The argument descriptors below
    /// wrap the same names in parentheses, which keeps the two written blocks apart.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_0 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.FlareBurst", "Spark");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_1 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.FlareBurst", "FlareBall");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_2 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.FlareBurst", "FlareRingCored");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_3 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.FlareBurst", "FlareRing");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_4 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.FlareBurst", "FlareRingFading");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_0 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.FlareBurst", "(Spark)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_1 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.FlareBurst", "(FlareBall)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_2 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.FlareBurst", "(FlareRingCored)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_3 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.FlareBurst", "(FlareRing)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_FlareBurst_4 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.FlareBurst", "(FlareRingFading)");
}
