namespace SuperMetroid.Core.Bosses.Draygon;

using System.CodeDom.Compiler;
using SuperMetroid.Core.Audio;

/// <summary>Named aliases for Draygon's four sound events.</summary>
static partial class DraygonSoundDefinitions
{
   /// <summary>Explosion used for the dying body (<c>$88B7</c>).</summary>
   internal static SoundEffectId Explosion => EnemySound.BigExplosion;

   /// <summary>Goop spit (<c>$88E1</c>).</summary>
   internal static SoundEffectId GoopSpit => EnemySound.AcidSpit;

   /// <summary>Roar (<c>$8902</c>).</summary>
   internal static SoundEffectId Roar => EnemySound.Shriek;

   /// <summary>Dying-cry sound (<c>$8A0C</c>).</summary>
   internal static SoundEffectId DyingCry => RoomSound.DraygonDyingCry;

   [GeneratedCode("StateGraph", "1")]
   internal static void __StateRegister(IStateGraphRegistry __registry)
   {
      if (!__registry.Begin(typeof(DraygonSoundDefinitions))) return;
      __registry.Name(typeof(DraygonSoundDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonSoundDefinitions"));
      __registry.Catalog(typeof(DraygonSoundDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonSoundDefinitions"), new StateGraphCatalogMember[] {
            new StateGraphCatalogMember("DyingCry", () => DraygonSoundDefinitions.DyingCry),
            new StateGraphCatalogMember("Explosion", () => DraygonSoundDefinitions.Explosion),
            new StateGraphCatalogMember("GoopSpit", () => DraygonSoundDefinitions.GoopSpit),
            new StateGraphCatalogMember("Roar", () => DraygonSoundDefinitions.Roar)
         });
   }
}
