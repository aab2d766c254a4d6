/*
 * Declares a sealed tail action that passes the label "None" to its base.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class RidleyRestingTailAction : RidleyTailAction
{
    public RidleyRestingTailAction() : base("None") { }
}
