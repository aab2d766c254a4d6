/*
 * Holds one boss module's body sprite sheet and its frames keyed by name, checked as it is built
 * from loaded frames. The public constructor rejects any frame pictured on a different image than
 * the sheet's and any repeated name, and files frames that carry a dissolve into a second lookup.
 * Frame and Dissolving throw InvalidDataException on an unknown name, while Find returns null; the
 * engine-id lookups turn an EnemyFrameId into its sheet key first. Both lookups, the owner and the
 * sheet are written to the state graph, and a private constructor reads them back in the same
 * order without repeating the checks.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.BossBodies;

using SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// One boss body's sheet and its frames.
/// </summary>
public sealed partial class BossBodySheet : IStateGraphNode
{
    /// <summary>Builds a module's sheet from the frames the reference cut out.</summary>
    /// <param name="owner">The module that draws it.</param>
    /// <param name="sheet">The sheet the frames are cut out of.</param>
    /// <param name="frames">The frames, in the order the reference lists them.</param>
    public BossBodySheet(
        BossBodyOwner owner,
        SpriteSheet sheet,
        System.Collections.Generic.IEnumerable<BossBodyFrame> frames)
    {
        Owner = owner;
        // The sheet is null-checked here because its Image is compared against every frame below;
        // the owner is an enum and gets no check.
        Sheet = Ensure.NotNull(sheet, "sheet");
        // Ordinal comparison matches names character by character, so two names that differ only
        // in case are separate frames.
        var byName = new System.Collections.Generic.Dictionary<string, BossBodyFrame>(
            System.StringComparer.Ordinal);
        var dissolving = new System.Collections.Generic.Dictionary<string, DissolvingBossBodyFrame>(
            System.StringComparer.Ordinal);
        // Frames are enumerated once; an exception partway through discards everything gathered so
        // far, since the fields are assigned only after the loop.
        foreach (var frame in Ensure.NotNull(frames, "frames"))
        {
            var shown = frame.Shown;
            // Frames with no shown picture skip this check. The test is by reference, so a picture
            // that points at an equal but separate image object is still rejected.
            if (shown is not null && !ReferenceEquals(shown.Picture.Sheet, sheet.Image))
            {
                throw new System.IO.InvalidDataException(
                    $"{owner}'s body frame {frame.Name} is pictured off its sheet.");
            }

            // TryAdd keeps the first frame of a name and returns false for the second, which
            // becomes an error instead of a silent overwrite.
            if (!byName.TryAdd(frame.Name, frame))
            {
                throw new System.IO.InvalidDataException($"{owner}'s body sheet repeats frame {frame.Name}.");
            }

            // Only frames with a dissolve enter the second lookup, under the same name, so every
            // key there is also a key in frames.
            if (frame.Dissolve is { } dissolve)
            {
                dissolving.Add(frame.Name, new DissolvingBossBodyFrame(frame, dissolve));
            }
        }

        // Both lookups are assigned only after every frame has passed, so a sheet built this way
        // never holds a partial set.
        this.frames = byName;
        this.dissolving = dissolving;
    }

    /// <summary>The module that draws it.</summary>
    public BossBodyOwner Owner { get; }

    /// <summary>The sheet the frames are cut out of.</summary>
    public SpriteSheet Sheet { get; }

    /// <summary>One frame the engine's code names.</summary>
    /// <param name="frame">The frame's name.</param>
    /// <returns>The frame.</returns>
    public BossBodyFrame Frame(EnemyFrameId frame)
        => Frame(EnemyFrameSheetKeys.Of(frame));

    /// <summary>
    /// One frame the engine's code names, or null when this module never draws it.
    /// </summary>
    /// <param name="frame">The frame's name.</param>
    /// <returns>The frame, or null.</returns>
    public BossBodyFrame? Find(EnemyFrameId frame)
        => frames.TryGetValue(EnemyFrameSheetKeys.Of(frame), out var found) ? found : null;

    /// <summary>One frame the reference's own naming gives.</summary>
    /// <param name="name">The frame's name, as the reference gives it.</param>
    /// <returns>The frame.</returns>
    public BossBodyFrame Frame(string name)
        => frames.TryGetValue(name, out var found)
            ? found
            : throw new System.IO.InvalidDataException($"{Owner}'s body sheet has no frame {name}.");

    /// <summary>One frame a dissolve erases, under a name the engine's code names.</summary>
    /// <param name="name">The dissolving frame's name.</param>
    /// <returns>The dissolving frame.</returns>
    public DissolvingBossBodyFrame Dissolving(string name)
        => dissolving.TryGetValue(name, out var found)
            ? found
            : throw new System.IO.InvalidDataException(
                $"{Owner}'s body sheet has no frame {name} that a dissolve erases.");

#pragma warning disable SA1600, SA1623, SA1611, SA1615
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// On a false Begin the method returns at once; otherwise it registers the node, the two
    /// dictionary shapes its fields use, and the owner enum.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(BossBodySheet)))
        {
            return;
        }

        // The read callback builds the sheet through the private reading constructor, passing a
        // default restore argument.
        __registry.Node<BossBodySheet>(
            new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodySheet"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet(__writer),
            static (__reader) => new BossBodySheet(__reader, default!),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet(__visitor));
        __registry.Dictionary<string, BossBodyFrame>();
        __registry.Dictionary<string, DissolvingBossBodyFrame>();
        __registry.Enum<BossBodyOwner>(new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodyOwner"));
    }

    /// <summary>
    /// Nothing is written ahead of the own fields here: restore order and own order are the same
    /// four fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet(IStateGraphWriter __writer)
    {
        // Four fields in this fixed order: frames, dissolving, Owner, Sheet; the reading
        // constructor below takes the same count in the same order.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_0);
        __writer.Write(frames);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_1);
        __writer.Write(dissolving);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_2);
        __writer.WriteEnum(Owner);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_3);
        __writer.Write(Sheet);
    }

    /// <summary>
    /// Owner is skipped because it is an enum written by value; the dissolving lookup is visited
    /// even though each of its frames also sits in frames.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_0, frames);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_1, dissolving);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_3, Sheet);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet(__visitor);
    }

    /// <summary>
    /// Restores a sheet from the state graph; the public constructor's off-sheet and duplicate-name
    /// checks do not run, so the lookups are taken as they were written.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private BossBodySheet(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new object is handed to the reader before any of its fields is read.
        __reader.Created(this);
        // The count and each field label line up with the writer's order; changing one side alone
        // puts the reads out of step.
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_0);
        frames = __reader.Read<System.Collections.Generic.Dictionary<string, BossBodyFrame>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_1);
        dissolving = __reader.Read<System.Collections.Generic.Dictionary<string, DissolvingBossBodyFrame>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_2);
        Owner = __reader.ReadEnum<BossBodyOwner>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_3);
        Sheet = __reader.Read<global::SuperMetroid.Core.Assets.SpriteSheet>();
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_0 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodySheet", "frames");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_1 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodySheet", "dissolving");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_2 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodySheet", "Owner");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheet_3 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodySheet", "Sheet");
#pragma warning restore SA1600, SA1623, SA1611, SA1615

    /// <summary>
    /// Every frame keyed by its reference name with ordinal comparison; Frame and Find read it.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, BossBodyFrame> frames;

    /// <summary>
    /// The frames that carry a dissolve, under the same names as in frames; Dissolving reads it.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, DissolvingBossBodyFrame> dissolving;
}
