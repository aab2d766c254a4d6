namespace SuperMetroid.Core.Frontend.Pause
{
  /// <summary>
  /// The text keys of the pause screen's button label shades, registered with the state graph as a catalog.
  /// </summary>
  internal static partial class PauseButtonLabelShadeKeys
  {
    /// <summary>Registers this catalog and its key types with the state graph.</summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
      if (!__registry.Begin(typeof(PauseButtonLabelShadeKeys)))
        return;
      // The type is named before the catalog below refers to it under the same name.
      __registry.Name(typeof(PauseButtonLabelShadeKeys), new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShadeKeys"));
      __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade"), false);
      global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade>.__StateRegister(__registry);
      __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade"), false);
      global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade>.__StateRegister(__registry);
      // The member is a lambda, so Installed is read when the catalog asks for it, not at the
      // moment of registration.
      __registry.Catalog(typeof(PauseButtonLabelShadeKeys), new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShadeKeys"), new StateGraphCatalogMember[] { new StateGraphCatalogMember("Installed", () => PauseButtonLabelShadeKeys.Installed) });
    }
    /// <summary><see cref="PauseButtonLabelShade.Lit"/> spells <c>"Lit"</c> and <see cref="PauseButtonLabelShade.Dim"/> spells <c>"Dim"</c>.</summary>
    internal static InstalledKeys<PauseButtonLabelShade> Installed { get; } = new InstalledKeys<PauseButtonLabelShade>(new Dictionary<PauseButtonLabelShade, string>
    {
      [PauseButtonLabelShade.Lit] = "Lit",
      [PauseButtonLabelShade.Dim] = "Dim"
    });

    /// <summary>
    /// Static field initializers run in textual order, so Installed is already built by the time
    /// this type is marked.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(PauseButtonLabelShadeKeys));
  }
}
