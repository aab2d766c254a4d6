/*
 * Lets the state graph save, restore and walk PowampBodySpawnSettings. Saving writes the Contact
 * argument as an enum, then this record's empty own block, then the own fields of
 * PowampSpawnSettings and of EnemySpawnSettings, in that order. Restoring builds the record
 * through a constructor taking the reader. Visiting adds nothing of its own and defers to the
 * PowampSpawnSettings visit.
 */
using System;

namespace SuperMetroid.Core.Enemies.Powamp;

partial record PowampBodySpawnSettings : SuperMetroid.Core.IStateGraphNode
{
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampBodySpawnSettings(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Only Contact is written as an argument, the record's single positional parameter, which
        // it also hands to its base.
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodySpawnSettings_0);
        __writer.WriteEnum<PowampContact>(Contact);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodySpawnSettings(__writer);
        // Base blocks are written from the nearest base outward, PowampSpawnSettings before
        // EnemySpawnSettings.
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_Powamp_PowampSpawnSettings(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemySpawnSettings(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodySpawnSettings(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    /// <summary>
    /// Contact is an enum and is not visited as a child, so this body is empty.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodySpawnSettings(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
    }
    private void __StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampBodySpawnSettings(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampSpawnSettings(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodySpawnSettings(__visitor);
    }
    void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PowampBodySpawnSettings)))
        {
            return;
        }
        __registry.Node<PowampBodySpawnSettings>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBodySpawnSettings"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampBodySpawnSettings(__writer), (__reader) => new PowampBodySpawnSettings(__reader, default(SuperMetroid.Core.StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampBodySpawnSettings(__visitor));
        // Registers the PowampContact enum along with the node, since Contact is written with
        // WriteEnum.
        __registry.Enum<PowampContact>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampContact"));
    }
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodySpawnSettings_0 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodySpawnSettings", "(Contact)");
}
