using System.Runtime.CompilerServices;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

internal static partial class EscapeEtecoonDefinitions
{
}
