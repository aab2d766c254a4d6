using System.Security;
using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.Core;
using SuperMetroid.Core.World;
using SuperMetroid.Diagnostics.SaveStates;
using static SuperMetroid.Core.World.RoomStates.RoomStateCondition.Kind;
