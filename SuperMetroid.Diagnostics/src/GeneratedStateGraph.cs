/*
 * Declares this assembly's state-graph types and enums to a registry, either all at once or one at
 * a time by full type name. Register runs five type registrations, then four enum declarations.
 * RegisterDeclaredIn hashes the name to pick a bucket, then sends the name through a switch that
 * makes the same calls one at a time.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Diagnostics.Configuration;
using SuperMetroid.Diagnostics.Recording;
using SuperMetroid.Diagnostics.SaveStates;
using SuperMetroid.Diagnostics.Sessions;

namespace SuperMetroid.Diagnostics;

/// <summary>Declares <c>SuperMetroid.Diagnostics</c> [StateGraph] nodes and enums to
/// <see cref="IStateGraphRegistry"/>.</summary>
public static class GeneratedStateGraph
{
	/// <summary>
	/// Declares every state-graph node and enum in this assembly to a registry.
	/// </summary>
	/// <param name="registry">Registry being asked to describe the graph.</param>
	public static void Register(IStateGraphRegistry registry)
	{
		// Type bodies are declared first, then enums, through the same chunked helpers used by the
		// per-name path.
		Types(registry);
		Enums(registry);
	}
	private static void Types(IStateGraphRegistry __registry)
	{
		Types0(__registry);
	}

	private static void Types0(IStateGraphRegistry __registry)
	{
		HostOptionsIni.__StateRegister(__registry);
		StateGraphTypes.__StateRegister(__registry);
		InstalledSessionContent.__StateRegister(__registry);
		BuildIdentity.__StateRegister(__registry);
		DiagnosticsJsonContext.__StateRegister(__registry);
	}

	private static void Enums(IStateGraphRegistry __registry)
	{
		Enums0(__registry);
	}

	private static void Enums0(IStateGraphRegistry __registry)
	{
		// The name strings here match the switch cases in DeclaredIn0, so both registration paths
		// declare identical names.
		__registry.Enum<ControllerInputRecordingVersion>(new StateGraphName("SuperMetroid.Diagnostics.Recording.ControllerInputRecordingVersion"), false);
		__registry.Enum<DebuggerStateVersion>(new StateGraphName("SuperMetroid.Diagnostics.SaveStates.DebuggerStateVersion"), false);
		__registry.Enum<ObjectMarker>(new StateGraphName("SuperMetroid.Diagnostics.SaveStates.ObjectMarker"), false);
		__registry.Enum<PayloadKind>(new StateGraphName("SuperMetroid.Diagnostics.SaveStates.PayloadKind"), false);
	}

	/// <summary>
	/// Declares the state-graph body for <paramref name="name"/>, a full type name, in the bucket owning
	/// that key. Only names owned by <c>SuperMetroid.Diagnostics</c> register; an unknown name declares
	/// nothing and returns <see langword="false"/>.
	/// </summary>
	public static bool RegisterDeclaredIn(string name, IStateGraphRegistry registry)
	{
		// Bucket always returns 0, so every non-null name reaches the switch; a null name throws
		// in Bucket's foreach before any registration happens.
		return Bucket(name) == 0 &&
			DeclaredIn0(name, registry);
	}

	private static int Bucket(string name)
	{
		// This is 32-bit FNV-1a: start from the offset basis, then for each UTF-16 char XOR it in
		// and multiply by the FNV prime, wrapping modulo 2^32 in the default unchecked context.
		uint hash = 2166136261;
		foreach (char c in name)
			hash = (hash ^ c) * 16777619;
		// Any uint modulo 1 is 0, so there is a single bucket and the hash value never changes the
		// outcome.
		return (int)(hash % 1);
	}

	private static bool DeclaredIn0(string name, IStateGraphRegistry __registry)
	{
		// Matching is exact and case-sensitive, so a name must be the full namespace-qualified
		// type name.
		switch (name)
		{
			case "SuperMetroid.Diagnostics.Configuration.HostOptionsIni":
				HostOptionsIni.__StateRegister(__registry);
				return true;
			case "SuperMetroid.Diagnostics.SaveStates.StateGraphTypes":
				StateGraphTypes.__StateRegister(__registry);
				return true;
			case "SuperMetroid.Diagnostics.Sessions.InstalledSessionContent":
				InstalledSessionContent.__StateRegister(__registry);
				return true;
			case "SuperMetroid.Diagnostics.BuildIdentity":
				BuildIdentity.__StateRegister(__registry);
				return true;
			case "SuperMetroid.Diagnostics.DiagnosticsJsonContext":
				DiagnosticsJsonContext.__StateRegister(__registry);
				return true;
			case "SuperMetroid.Diagnostics.Recording.ControllerInputRecordingVersion":
				__registry.Enum<ControllerInputRecordingVersion>(new StateGraphName("SuperMetroid.Diagnostics.Recording.ControllerInputRecordingVersion"), false);
				return true;
			case "SuperMetroid.Diagnostics.SaveStates.DebuggerStateVersion":
				__registry.Enum<DebuggerStateVersion>(new StateGraphName("SuperMetroid.Diagnostics.SaveStates.DebuggerStateVersion"), false);
				return true;
			case "SuperMetroid.Diagnostics.SaveStates.ObjectMarker":
				__registry.Enum<ObjectMarker>(new StateGraphName("SuperMetroid.Diagnostics.SaveStates.ObjectMarker"), false);
				return true;
			case "SuperMetroid.Diagnostics.SaveStates.PayloadKind":
				__registry.Enum<PayloadKind>(new StateGraphName("SuperMetroid.Diagnostics.SaveStates.PayloadKind"), false);
				return true;
			// Unknown names leave the registry untouched.
			default:
				return false;
		}
	}
}
