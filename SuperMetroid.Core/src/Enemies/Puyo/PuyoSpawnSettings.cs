/*
 * Writes a puyo's hop cooldown and hop distance into a state graph and reads them back, and also
 * supplies the record's equality, hashing, text form, copying and deconstruction. Registering the
 * type gives the registry three callbacks: a writer, a factory that rebuilds an instance from a
 * reader, and a visitor. The writer puts out both integers twice, first under argument tags and
 * then under own-field tags, and the base settings' fields come last. Registration stops early
 * when the registry's Begin call returns false.
 */
using SuperMetroid.Core;
using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMetroid.Core.Enemies.Puyo;

/// <summary>
/// Spawn parameters for a puyo enemy.
/// </summary>
/// <param name="HopCooldown">The cooldown between hops.</param>
/// <param name="HopDistance">The distance of each hop.</param>
internal sealed partial record PuyoSpawnSettings(int HopCooldown, int HopDistance) : EnemySpawnSettings, IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings_0 = new StateGraphField("SuperMetroid.Core.Enemies.Puyo.PuyoSpawnSettings", "HopCooldown");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings_1 = new StateGraphField("SuperMetroid.Core.Enemies.Puyo.PuyoSpawnSettings", "HopDistance");
    /// <summary>
    /// The argument tags use parenthesised names, which keeps them apart from the own-field tags
    /// that carry the same member names.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings_0 = new StateGraphField("SuperMetroid.Core.Enemies.Puyo.PuyoSpawnSettings", "(HopCooldown)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings_1 = new StateGraphField("SuperMetroid.Core.Enemies.Puyo.PuyoSpawnSettings", "(HopDistance)");

    /// <summary>
    /// The order here is argument fields, then own fields, then the base fields, so any reader must
    /// take them in this same order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings_0);
        __writer.WriteScalar<Int32>(HopCooldown);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings_1);
        __writer.WriteScalar<Int32>(HopDistance);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemySpawnSettings(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings_0);
        __writer.WriteScalar<Int32>(HopCooldown);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings_1);
        __writer.WriteScalar<Int32>(HopDistance);
    }

    /// <summary>
    /// Nothing is visited, since both members are plain integers with no nodes to reach.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// The base settings are visited first and this type's empty part second, in line with the
    /// base-first order of the visitor chain.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_EnemySpawnSettings(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Begin returning false makes this return without adding a node, so the type's node is
    /// registered only on the first call.
    /// </summary>
    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        Boolean __first = __registry.Begin(typeof(PuyoSpawnSettings));
        if (__first == false)
        {
            return;
        }
        __registry.Node<PuyoSpawnSettings>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoSpawnSettings"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings(__writer);
        }, (__reader) =>
        {
            return new PuyoSpawnSettings(__reader, default);
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Enemies_Puyo_PuyoSpawnSettings(__visitor);
        });
    }

    public override String ToString()
    {
        StringBuilder __builder = new StringBuilder();
        __builder.Append("PuyoSpawnSettings");
        __builder.Append(" { ");
        // For example, with HopCooldown 30, HopDistance 4 and no base members, this prints
        // "PuyoSpawnSettings { HopCooldown = 30, HopDistance = 4 }". PrintMembers here always
        // returns true, so a space always comes before the closing brace.
        if (PrintMembers(__builder))
        {
            __builder.Append(' ');
        }
        __builder.Append('}');
        return __builder.ToString();
    }

    protected override Boolean PrintMembers(StringBuilder builder)
    {
        // A comma goes in only when the base printed something, so there is no leading comma when
        // the base has no members.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("HopCooldown = ");
        builder.Append(this.HopCooldown.ToString());
        builder.Append(", ");
        builder.Append("HopDistance = ");
        builder.Append(this.HopDistance.ToString());
        return true;
    }

    public override Int32 GetHashCode()
    {
        // Each step multiplies the running hash by -1521134295 and adds the next member's hash,
        // starting from the base hash. Because of this, swapping the two values usually changes
        // the result.
        return ((base.GetHashCode() * -1521134295) + EqualityComparer<Int32>.Default.GetHashCode(this.HopCooldown)) * -1521134295 + EqualityComparer<Int32>.Default.GetHashCode(this.HopDistance);
    }

    public Boolean Equals(PuyoSpawnSettings? other)
    {
        // The same reference is equal at once. Otherwise the base must be equal and both integers
        // must match.
        return (Object?)this == other || (base.Equals(other) && EqualityComparer<Int32>.Default.Equals(this.HopCooldown, other.HopCooldown) && EqualityComparer<Int32>.Default.Equals(this.HopDistance, other.HopDistance));
    }

    /// <summary>
    /// The base part is copied first, then both integer members.
    /// </summary>
    private PuyoSpawnSettings(PuyoSpawnSettings original) : base(original)
    {
        HopCooldown = original.HopCooldown;
        HopDistance = original.HopDistance;
    }

    public void Deconstruct(out Int32 HopCooldown, out Int32 HopDistance)
    {
        HopCooldown = this.HopCooldown;
        HopDistance = this.HopDistance;
    }
}
