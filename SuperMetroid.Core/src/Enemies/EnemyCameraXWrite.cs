
namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Records an enemy setting the horizontal camera position to CameraX.
/// </summary>
public sealed partial record EnemyCameraXWrite(int CameraX) : EnemyPassEvent;
