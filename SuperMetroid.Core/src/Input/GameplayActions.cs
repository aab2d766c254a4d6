/*
 * Groups the direction flags, maps controller actions to gameplay action flags, and tests whether
 * an input shares any flag with a set.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Input;

public static partial class GameplayActions
{
    public const GameplayAction Directions = GameplayAction.Up | GameplayAction.Down | GameplayAction.Left | GameplayAction.Right;
    public const GameplayAction HorizontalDirections = GameplayAction.Left | GameplayAction.Right;

    private static IdentityTable<ControllerAction, GameplayAction>? TableByValue;
    /// <summary>
    /// Built on first access and cached in TableByValue. It covers only the seven button actions
    /// and has no directions.
    /// </summary>
    private static IdentityTable<ControllerAction, GameplayAction> ValueByAction => TableByValue ??=
        new IdentityTable<ControllerAction, GameplayAction>(
            new Dictionary<ControllerAction, GameplayAction>
            {
                [ControllerAction.Shoot] = GameplayAction.Shoot,
                [ControllerAction.Jump] = GameplayAction.Jump,
                [ControllerAction.Dash] = GameplayAction.Dash,
                [ControllerAction.ItemSelect] = GameplayAction.ItemSelect,
                [ControllerAction.ItemCancel] = GameplayAction.ItemCancel,
                [ControllerAction.AimUp] = GameplayAction.AimUp,
                [ControllerAction.AimDown] = GameplayAction.AimDown,
            });

    /// <summary>
    /// True when at least one bit is shared. For example, input Left against Directions gives true,
    /// and an empty actions set always gives false.
    /// </summary>
    public static bool HasAny(this GameplayAction input, GameplayAction actions) =>
        (input & actions) != 0;

    public static GameplayAction Of(ControllerAction action) => ValueByAction[action];
}
