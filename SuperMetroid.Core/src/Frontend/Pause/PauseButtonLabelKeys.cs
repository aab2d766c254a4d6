namespace SuperMetroid.Core.Frontend.Pause
{
  /// <summary>
  /// The text keys of the pause screen's button labels, registered with the state graph as a catalog.
  /// </summary>
  internal static partial class PauseButtonLabelKeys
  {
    /// <summary>Registers this catalog and its key types with the state graph.</summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
      if (!__registry.Begin(typeof(PauseButtonLabelKeys)))
        return;
      // The type is named before the catalog below refers to it under the same name.
      __registry.Name(typeof(PauseButtonLabelKeys), new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonLabelKeys"));
      __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.PauseButtonLabel>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonLabel"), false);
      global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Frontend.Pause.PauseButtonLabel>.__StateRegister(__registry);
      __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.PauseButtonLabel>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonLabel"), false);
      global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Frontend.Pause.PauseButtonLabel>.__StateRegister(__registry);
      // The member is a lambda, so Installed is read when the catalog asks for it, not at the
      // moment of registration.
      __registry.Catalog(typeof(PauseButtonLabelKeys), new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonLabelKeys"), new StateGraphCatalogMember[] { new StateGraphCatalogMember("Installed", () => PauseButtonLabelKeys.Installed) });
    }
    /// <summary><see cref="PauseButtonLabel.Map"/> spells <c>"Map"</c>, <see cref="PauseButtonLabel.Exit"/> spells <c>"Exit"</c>, and <see cref="PauseButtonLabel.Samus"/> spells <c>"Samus"</c>.</summary>
    internal static InstalledKeys<PauseButtonLabel> Installed { get; } = new InstalledKeys<PauseButtonLabel>(new Dictionary<PauseButtonLabel, string>
    {
      [PauseButtonLabel.Map] = "Map",
      [PauseButtonLabel.Exit] = "Exit",
      [PauseButtonLabel.Samus] = "Samus"
    });

    /// <summary>
    /// Static field initializers run in textual order, so Installed is already built by the time
    /// this type is marked.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(PauseButtonLabelKeys));
  }
}
