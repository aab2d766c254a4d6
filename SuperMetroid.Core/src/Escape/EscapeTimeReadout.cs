/*
 * Splits a remaining escape time in centiseconds into minutes, seconds and centiseconds for
 * display, and saves or restores those three integers as a state-graph node. Of checks the range
 * and then divides. The write method and the reader constructor walk the fields in the same order:
 * Minutes, Seconds, Centiseconds. __StateRegister ties the writer, the reader factory and the
 * visitor to the type's name and shape string.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Escape;

public readonly partial record struct EscapeTimeReadout : IStateGraphNode
{
    /// <summary>
    /// Internal, so code in the assembly can build a readout without the range check that Of
    /// applies.
    /// </summary>
    internal EscapeTimeReadout(int minutes, int seconds, int centiseconds)
    {
        Minutes = minutes;
        Seconds = seconds;
        Centiseconds = centiseconds;
    }

    public int Minutes { get; init; }
    public int Seconds { get; init; }
    public int Centiseconds { get; init; }

    /// <summary>
    /// Minutes is time / 6000, so the top value of 599999 reads as 99 minutes. Seconds and
    /// centiseconds depend on the per-second constant: with it at 100, an input of 6150 gives 1
    /// minute, 61 % 60 = 1 second and 50 centiseconds.
    /// </summary>
    public static EscapeTimeReadout Of(int remainingCentiseconds)
    {
        // The result of Ensure.BetweenInclusive is used for all three parts, so every part comes
        // from a value checked against 0 to LongestTime.
        int time = Ensure.BetweenInclusive(0, EscapeTimerDefinitions.LongestTime, remainingCentiseconds, nameof(remainingCentiseconds));
        return new(
            time / EscapeTimerDefinitions.CentisecondsPerMinute,
            (time / EscapeTimerCadenceDefinitions.CentisecondsPerSecond)
                % EscapeTimerDefinitions.SecondsPerMinute,
            time % EscapeTimerCadenceDefinitions.CentisecondsPerSecond);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Escape_EscapeTimeReadout(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Escape_EscapeTimeReadout(__writer);
    }

    /// <summary>
    /// The field count comes first, then each tag is followed by its value. The reader constructor
    /// expects exactly this order, so both must change together.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Escape_EscapeTimeReadout(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimeReadout_0);
        __writer.WriteScalar<int>(Minutes);
        __writer.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimeReadout_1);
        __writer.WriteScalar<int>(Seconds);
        __writer.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimeReadout_2);
        __writer.WriteScalar<int>(Centiseconds);
    }

    /// <summary>
    /// Empty because every field is a plain int and there is no child node to visit.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Escape_EscapeTimeReadout(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Escape_EscapeTimeReadout(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Escape_EscapeTimeReadout(__visitor);
    }

    /// <summary>
    /// Reads the fields in the same order the write method produced them.
    /// </summary>
    [SetsRequiredMembers]
    private EscapeTimeReadout(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimeReadout_0);
        Minutes = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimeReadout_1);
        Seconds = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimeReadout_2);
        Centiseconds = __reader.ReadScalar<int>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration stops here whenever Begin returns false.
        if (!__registry.Begin(typeof(EscapeTimeReadout)))
        {
            return;
        }
        StateGraphName __stateOwnName = new StateGraphName("SuperMetroid.Core.Escape.EscapeTimeReadout");
        // Pairs the name with write, read and visit delegates and a shape string listing each
        // field and its type. The reader delegate passes a default restore value.
        __registry.Node<EscapeTimeReadout>(
            __stateOwnName,
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Escape_EscapeTimeReadout(__writer),
            (__reader) => new EscapeTimeReadout(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Escape_EscapeTimeReadout(__visitor),
            "SuperMetroid.Core.Escape.EscapeTimeReadout{Minutes:int;Seconds:int;Centiseconds:int;}");
    }

    #region generated
    /// <summary>
    /// Each descriptor pairs the type name with a member name and serves as the tag both when
    /// writing and when reading that field.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Escape_EscapeTimeReadout_0 = new StateGraphField("SuperMetroid.Core.Escape.EscapeTimeReadout", "Minutes");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Escape_EscapeTimeReadout_1 = new StateGraphField("SuperMetroid.Core.Escape.EscapeTimeReadout", "Seconds");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Escape_EscapeTimeReadout_2 = new StateGraphField("SuperMetroid.Core.Escape.EscapeTimeReadout", "Centiseconds");
    #endregion
}
