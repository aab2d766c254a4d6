/*
 * Names the two sound effects Botwoon uses, spitting and a small explosion, as SoundEffectId
 * values cast from EnemySound members. Publishes them to the state graph as a named catalog.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Bosses.Botwoon;

internal static partial class BotwoonSoundDefinitions
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSoundDefinitions)))
        {
            return;
        }
        __registry.Name(typeof(global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSoundDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonSoundDefinitions", global::System.Array.Empty<global::System.Type>()));
        // Each catalog member reads its field through a lambda when it is called, not when the
        // catalog is registered.
        __registry.Catalog(
            typeof(global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSoundDefinitions),
            new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonSoundDefinitions", global::System.Array.Empty<global::System.Type>()),
            new global::SuperMetroid.Core.StateGraphCatalogMember(
                "Explosion", () => global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSoundDefinitions.Explosion),
            new global::SuperMetroid.Core.StateGraphCatalogMember(
                "Spit", () => global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSoundDefinitions.Spit));
    }

    internal static readonly SoundEffectId Spit = (SoundEffectId)EnemySound.BotwoonSpit;

    internal static readonly SoundEffectId Explosion = (SoundEffectId)EnemySound.SmallExplosion;

    /// <summary>
    /// Static field initializers run in declaration order, so Mark runs after Spit and Explosion
    /// are assigned.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSoundDefinitions));
}
