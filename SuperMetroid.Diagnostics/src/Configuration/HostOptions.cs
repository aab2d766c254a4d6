/*
 * Init-only host settings whose defaults turn audio on at full volume, enable autosave on door
 * transitions, and leave GitHub error reporting off.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.Diagnostics.Configuration;

// Options for the game host.
public sealed record HostOptions
{
    public SuperMetroidGameOptions Game { get; init; } = new( );

    public bool AudioEnabled { get; init; } = true;

    public int MasterVolumePercent { get; init; } = 100;

    public bool DoorTransitionAutosave { get; init; } = true;

    public bool ReportErrorsToGitHub { get; init; }

    public string GitHubErrorRepository { get; init; } = "example-owner/example-errors";
}
