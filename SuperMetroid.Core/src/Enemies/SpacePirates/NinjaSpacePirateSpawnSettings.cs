/*
 * Holds a Ninja Space Pirate's patrol start corridor and post distance as an immutable positional
 * record, and describes it to the state graph. Registration gives the registry a writer, a
 * reader-based factory and a visitor. The writer emits each value twice, once as a constructor
 * argument and once as a property.
 */
using SuperMetroid.Core.Runtime;
using System.Collections.Immutable;
using System.Text.Json.Serialization;


namespace SuperMetroid.Core.Enemies.SpacePirates
#nullable enable
{
    /// <summary>
/// Defines the patrol start point for Ninja Space Pirates.
/// </summary>
internal sealed partial record NinjaSpacePirateSpawnSettings
#nullable restore
    : EnemySpawnSettings, IStateGraphNode
    {
    /// <summary>
/// Gets the corridor used as the patrol start point.
/// </summary>
#nullable enable
    public NinjaSpacePirateStartPost StartPost { get; init; }
    #nullable restore
    /// <summary>
/// Gets the distance from the start point to the post.
/// </summary>
#nullable enable
    public int PostDistance { get; init; }
    #nullable restore
    /// <summary>
/// Initializes patrol settings.
/// </summary>
/// <param name="StartPost">The corridor used as the patrol start point.</param>
/// <param name="PostDistance">Distance from the start point to the post.</param>
#nullable enable
    public NinjaSpacePirateSpawnSettings(NinjaSpacePirateStartPost StartPost, int PostDistance)
    {
        this.StartPost = StartPost;
        this.PostDistance = PostDistance;
    }
    #nullable restore
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings(IStateGraphWriter __writer)
    {
        // The count matches the two Field and write pairs that follow and must change with them.
        __writer.Fields(2);
        // With PostDistance 40, the value 40 is written here under "(PostDistance)" and again
        // below under "PostDistance".
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings_0); __writer.WriteEnum(StartPost);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings_1); __writer.WriteScalar(PostDistance);
        // After the arguments come this record's own property fields, then every field of
        // EnemySpawnSettings, in that order.
        __StateWriteOwn_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemySpawnSettings(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings_0); __writer.WriteEnum(StartPost);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings_1); __writer.WriteScalar(PostDistance);
    }
    /// <summary>
    /// StartPost and PostDistance are an enum and an int, so this type adds nothing for a visitor
    /// to walk.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings(IStateGraphVisitor __visitor)
    {
    }
    private void __StateVisit_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings(IStateGraphVisitor __visitor)
    {
        // Base spawn settings are visited before this record's own part.
        __StateVisit_SuperMetroid_Core_Enemies_EnemySpawnSettings(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings(__visitor);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration runs only when Begin returns true for this type.
        if (!__registry.Begin(typeof(NinjaSpacePirateSpawnSettings))) return;
        // Writing uses the restore-order writer, reading builds a new instance from the reader
        // with a default StateGraphRestore, and visiting uses the full visit chain; the last
        // argument is null.
        __registry.Node<NinjaSpacePirateSpawnSettings>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSpawnSettings", System.Type.EmptyTypes), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings(__writer);
        }, (__reader) => new NinjaSpacePirateSpawnSettings(__reader, default(StateGraphRestore)), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings(__visitor);
        }, null);
        // The StartPost enum type is registered with the same registry, passing false for its
        // flag.
        __registry.Enum<NinjaSpacePirateStartPost>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateStartPost", System.Type.EmptyTypes), false);
    }
#nullable enable
    /// <summary>
    /// Out parameters follow the constructor order, so var (post, distance) = settings yields
    /// StartPost, then PostDistance.
    /// </summary>
    public void Deconstruct(out NinjaSpacePirateStartPost StartPost, out int PostDistance)
    {
        StartPost = this.StartPost;
        PostDistance = this.PostDistance;
    }
    #nullable restore
    /// <summary>
    /// Property field keys use the plain member names and are shared by every instance.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings_0 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSpawnSettings", "StartPost");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings_1 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSpawnSettings", "PostDistance");
    /// <summary>
    /// Argument field keys wrap the same names in parentheses, which keeps them distinct from the
    /// property keys above.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings_0 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSpawnSettings", "(StartPost)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_NinjaSpacePirateSpawnSettings_1 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSpawnSettings", "(PostDistance)");
}
}
#nullable restore
