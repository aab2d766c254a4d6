using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.MorphBallEye;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

/// <summary>
/// What the room's enemies give the frame to show: the display latches, the lit Morph Ball Eye
/// sweep, the room-effect steps, the bosses' body and background effects, the flown floor and the
/// creatures whose colours the room applies.
/// </summary>
internal interface IEnemyDisplaySources
{
    IEnumerable<IDisplayLatch> DisplayLatches { get; }
    MorphBallEyeBeamCone? LatchedBeamCone { get; }
    IEnumerable<IStepWithRoomEffects> RoomEffectSteps { get; }
    PhantoonDisplaySnapshot? WavingBody { get; }
    bool ClipsRisingFloor { get; }
    MotherBrainRainbowBeamRenderSnapshot? RainbowBeam { get; }
    CrocomireMeltDistortion? BackgroundDistortion { get; }
    FloorView? FlownFloor { get; }
    ImmutableArray<PerspectiveFloorScenery> FlownFloorWalls { get; }
    IBossBodyDisplay? BossBody { get; }
    IEnumerable<IGameplayShadingSource> ShadingSources { get; }
}
