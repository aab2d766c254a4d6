using System.Collections.Immutable;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Saves;

public sealed partial record SaveAreaBossesJsonDocument(
    AreaId Area,
    DefeatedBosses Bosses);

/// <summary>
/// Parameter names become the JSON property names, so renaming one changes how saves are written
/// and read.
/// </summary>
public sealed partial record SaveControllerJsonDocument(
    ControllerButton Shoot,
    ControllerButton Jump,
    ControllerButton Dash,
    ControllerButton ItemSelect,
    ControllerButton ItemCancel,
    ControllerButton AimUp,
    ControllerButton AimDown);

internal readonly partial record struct SaveFieldCheck(
    int Value,
    string Property);
