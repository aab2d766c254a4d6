using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Api.md §10.20: an enemy's pose request batch was discarded and no pose applied
/// this pass; the enemy keeps its previous pose.
/// </summary>
public sealed partial record PoseRequestsDiscarded : EnemyPassEvent;
