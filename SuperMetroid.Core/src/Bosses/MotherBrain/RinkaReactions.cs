/*
 * Gives Mother Brain code the Rinka touch and shot reactions, taken from the shared
 * SpeciesOwnReactions entries. The class registers only its name with the state-graph registry.
 */
#nullable enable
namespace SuperMetroid.Core.Bosses.MotherBrain
{
    /// <summary>Exposes Rinka-specific reactions.</summary>
    internal static partial class RinkaReactions
    {
        /// <summary>
        /// These are expression-bodied, so every read fetches the current SpeciesOwnReactions value
        /// rather than one stored when the class loaded.
        /// </summary>
        internal static SuperMetroid.Core.Enemies.EnemyReaction Touch => SuperMetroid.Core.Enemies.SpeciesOwnReactions.RinkaTouch;
        internal static SuperMetroid.Core.Enemies.EnemyReaction Shot => SuperMetroid.Core.Enemies.SpeciesOwnReactions.RinkaShot;
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.MotherBrain.RinkaReactions))) return;
            __registry.Name(typeof(RinkaReactions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaReactions"));
        }
    }
}
