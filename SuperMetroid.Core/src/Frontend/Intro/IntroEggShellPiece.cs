/*
 * Holds the starting screen offset and launch speed of one egg-shell piece as an immutable value
 * that compares, hashes and prints by those two values. It can also be written to and rebuilt from
 * the state graph. Saving goes through the registered writer delegate, which records the two
 * values first under constructor-argument field names and then again under property names. Loading
 * goes through the delegate that calls a reader-taking constructor. The piece has no child nodes,
 * so visiting it does nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

internal sealed partial record IntroEggShellPiece : IStateGraphNode
{
    /// <summary>
    /// Backing storage for Start and LaunchSpeed. The init accessors write straight into these
    /// fields, and equality, hashing and the copy constructor read them directly.
    /// </summary>
    private readonly Offset16<ScreenPixels> _start;
    private readonly SignedSixteenSixteen _launchSpeed;

    public IntroEggShellPiece(
        Offset16<ScreenPixels> Start,
        SignedSixteenSixteen LaunchSpeed)
    {
        _start = Start;
        _launchSpeed = LaunchSpeed;
    }

    /// <summary>
    /// Because the type is sealed, this is always typeof(IntroEggShellPiece). It is still mixed
    /// into the hash and compared in Equals, so both of them take the runtime type into account.
    /// </summary>
    private Type EqualityContract => typeof(IntroEggShellPiece);

    public Offset16<ScreenPixels> Start
    {
        get => _start;
        init => _start = value;
    }

    public SignedSixteenSixteen LaunchSpeed
    {
        get => _launchSpeed;
        init => _launchSpeed = value;
    }

    /// <summary>
    /// Produces text of the form "IntroEggShellPiece { Start = …, LaunchSpeed = … }". PrintMembers
    /// always returns true, so the space before the closing brace is always added.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("IntroEggShellPiece");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, rather
        // than overflowing if a member's text formatting recurses deeply.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Start = ");
        builder.Append(Start);
        builder.Append(", LaunchSpeed = ");
        builder.Append(LaunchSpeed);
        return true;
    }

    public override int GetHashCode()
    {
        // Starts from the hash of the type, then for each field multiplies the running value by
        // -1521134295 and adds that field's hash. Overflow wraps unless the build is checked, and
        // the order of the fields changes the result.
        return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Offset16<ScreenPixels>>.Default.GetHashCode(_start)) * -1521134295 + EqualityComparer<SignedSixteenSixteen>.Default.GetHashCode(_launchSpeed);
    }

    public bool Equals(IntroEggShellPiece? other)
    {
        // A reference match returns true before any field is compared. A null argument gives
        // false. Otherwise the type and both fields must be equal.
        return ReferenceEquals(this, other) || other is not null && EqualityContract == other.EqualityContract && EqualityComparer<Offset16<ScreenPixels>>.Default.Equals(_start, other._start) && EqualityComparer<SignedSixteenSixteen>.Default.Equals(_launchSpeed, other._launchSpeed);
    }

    /// <summary>
    /// Copies both fields from another instance as they are, without going through the init
    /// accessors.
    /// </summary>
    private IntroEggShellPiece(IntroEggShellPiece original)
    {
        _start = original._start;
        _launchSpeed = original._launchSpeed;
    }

    public void Deconstruct(out Offset16<ScreenPixels> Start, out SignedSixteenSixteen LaunchSpeed)
    {
        Start = this.Start;
        LaunchSpeed = this.LaunchSpeed;
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece_0 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece", @"Start");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece_1 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece", @"LaunchSpeed");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece_0 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece", @"(Start)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece_1 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece", @"(LaunchSpeed)");

    /// <summary>
    /// Records both values twice, first under the "(Start)" and "(LaunchSpeed)" argument fields and
    /// then under the plain property fields. A reader has to consume them in that same order and
    /// count.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece_0);
        __writer.WriteValue(Start);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece_1);
        __writer.WriteValue(LaunchSpeed);
        __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece_0);
        __writer.WriteValue(Start);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece_1);
        __writer.WriteValue(LaunchSpeed);
    }

    /// <summary>
    /// Left empty because neither field is registered here as a child node, so a visit reaches
    /// nothing below this piece.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returning false ends registration at this point, so a repeated call does not
        // register the node again.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece)))
        {
            return;
        }
        __registry.Node(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece"), static (IStateGraphWriter __writer, global::SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece(__writer), static (IStateGraphReader __reader) => new global::SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece(__reader, default), static (global::SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Intro_IntroEggShellPiece(__visitor));
        Offset16<ScreenPixels>.__StateRegister(__registry);
    }
}
