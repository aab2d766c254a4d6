/*
 * Binds the Ninja Space Pirate's attack and spin-jump actions to stock enemy sound effects, and
 * lists both under their member names in a state graph registry catalog.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Runtime;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// Stock donor Ninja Space Pirate audio definitions.
/// </summary>
internal static partial class NinjaSpacePirateSoundDefinitions
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Everything below runs only when Begin returns true for this type.
        if (!__registry.Begin(typeof(NinjaSpacePirateSoundDefinitions))) return;
        __registry.Name(typeof(NinjaSpacePirateSoundDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSoundDefinitions", System.Type.EmptyTypes));
        __registry.Catalog(typeof(NinjaSpacePirateSoundDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSoundDefinitions", System.Type.EmptyTypes), new StateGraphCatalogMember[]
        {
            new StateGraphCatalogMember("Attack", () => Attack),
            new StateGraphCatalogMember("SpinJump", () => SpinJump),
        });
    }

    internal static readonly SoundEffectId Attack = EnemySound.Yell;
    internal static readonly SoundEffectId SpinJump = EnemySound.Whoosh;
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(NinjaSpacePirateSoundDefinitions));
}
