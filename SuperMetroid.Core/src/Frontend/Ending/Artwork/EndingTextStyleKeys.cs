/*
 * Maps each ending text style to a string key through an InstalledKeys table, and registers that
 * table with the state graph as a catalog member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace SuperMetroid.Core.Frontend.Ending.Artwork;
internal static partial class EndingTextStyleKeys
{
/// <summary>
/// Every enum member has an entry whose key is spelled like the member, so
/// EndingTextStyle.FinalLarge maps to "FinalLarge".
/// </summary>
internal static InstalledKeys<EndingTextStyle> Installed { get; } = new InstalledKeys<EndingTextStyle>(new Dictionary<EndingTextStyle, string>
{
[EndingTextStyle.ResultSmall] = "ResultSmall",
[EndingTextStyle.CopyrightLarge] = "CopyrightLarge",
[EndingTextStyle.PercentageSmall] = "PercentageSmall",
[EndingTextStyle.FinalLarge] = "FinalLarge"
});
/// <summary>
/// Evaluated during static initialization, marking this type in the catalog initializations once
/// Installed is first used.
/// </summary>
private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(EndingTextStyleKeys));
internal static void __StateRegister(IStateGraphRegistry __registry)
{
if (!__registry.Begin(typeof(EndingTextStyleKeys)))
return;
__registry.Name(typeof(EndingTextStyleKeys), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyleKeys"));
__registry.Enum<EndingTextStyle>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle"));
InstalledKeys<EndingTextStyle>.__StateRegister(__registry);
__registry.Enum<EndingTextStyle>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle"));
InstalledKeys<EndingTextStyle>.__StateRegister(__registry);
__registry.Catalog(typeof(EndingTextStyleKeys), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyleKeys"), new StateGraphCatalogMember[] { new StateGraphCatalogMember("Installed", () => Installed) });
}
}
