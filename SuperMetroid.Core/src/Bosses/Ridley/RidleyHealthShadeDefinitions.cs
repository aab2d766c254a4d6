using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Bosses.Ridley;
///<summary>Development names used before Shine Spark recording supplies canonical names.</summary>
public static partial class RidleyHealthShadeDefinitions
{
	///<summary>Natural palette animation between 2000 and 146F HP.</summary>
	[StateGraphCatalog]
	public static RidleyHealthShade Wounded { get; } =
		new RidleyHealthShade("wounded");

	///<summary>Palette colours supplied directly at 146E HP or less.</summary>
	[StateGraphCatalog]
	public static RidleyHealthShade BadlyWounded { get; } =
		new RidleyHealthShade("badly-wounded");

	///<summary>Palette colours supplied directly at 3F5 HP or less.</summary>
	[StateGraphCatalog]
	public static RidleyHealthShade NearlyDead { get; } =
		new RidleyHealthShade("nearly-dead");

	///<summary>
	///The hurt-cycle restriction list, from least physically hurt to most.
	///</summary>
	[StateGraphCatalog]
	public static IReadOnlyList<RidleyHealthShade> LeastHurtFirst { get; } =
		[ Wounded, BadlyWounded, NearlyDead];
}
