/*
 * Holds a one-element list of sequences containing just the item percentage, and exposes it to the
 * state graph as a named catalog member.
 */
using System;
using System.Runtime.CompilerServices;
namespace SuperMetroid.Core.Frontend.Ending.Artwork;
internal static class EndingTextSequenceDefinitions
{
/// <summary>
/// Contains only ItemPercentage; FinalMessage is not listed here.
/// </summary>
internal static readonly EndingTextSequence[] HoldingPercentage = new[] { EndingTextSequence.ItemPercentage };
/// <summary>
/// Evaluated during static initialization, so the type is marked in the catalog initializations by
/// the time HoldingPercentage is first touched.
/// </summary>
private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(EndingTextSequenceDefinitions));
internal static void __StateRegister(IStateGraphRegistry __registry)
{
if (!__registry.Begin(typeof(EndingTextSequenceDefinitions)))
return;
__registry.Name(typeof(EndingTextSequenceDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextSequenceDefinitions"));
__registry.Enum<EndingTextSequence>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextSequence"));
__registry.Array<EndingTextSequence>();
__registry.Enum<EndingTextSequence>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextSequence"));
__registry.Array<EndingTextSequence>();
// The catalog member reads HoldingPercentage through a lambda, so the registry gets the array
// instance at the moment it invokes it.
__registry.Catalog(typeof(EndingTextSequenceDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextSequenceDefinitions"), new StateGraphCatalogMember[] { new StateGraphCatalogMember("HoldingPercentage", () => HoldingPercentage) });
}
}
