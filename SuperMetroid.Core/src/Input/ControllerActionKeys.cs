/*
 * Maps each of the seven controller actions to its fixed string name, held in one static property
 * that is built once when the class is first used.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Input;

/// <summary>Installed wire names of logical controller actions, frozen with configuration.</summary>
[StateGraphCatalog(Nodes = [typeof(ControllerAction)])]
internal static partial class ControllerActionKeys
{
    /// <summary>
    /// The names are written out as literals, so renaming an enum member leaves its name unchanged.
    /// </summary>
    internal static InstalledKeys<ControllerAction> Installed { [StateGraphCatalog(Name = "Installed", Order = 0)] get; } = new(new Dictionary<ControllerAction, string>
    {
        [ControllerAction.Shoot] = "Shoot",
        [ControllerAction.Jump] = "Jump",
        [ControllerAction.Dash] = "Dash",
        [ControllerAction.ItemSelect] = "ItemSelect",
        [ControllerAction.ItemCancel] = "ItemCancel",
        [ControllerAction.AimUp] = "AimUp",
        [ControllerAction.AimDown] = "AimDown",
    });
}
