/*
 * Declares a source-generated System.Text.Json context that lists every save document type, enum,
 * array and slot dictionary the save code serializes, each under an explicit TypeInfoPropertyName.
 * Alongside it sits a generic converter that writes enum members as camel-cased names taken from
 * an InstalledKeys block and reads them back. The converter builds a pair of lookup tables once,
 * in its constructor. Reads and writes then pass through the overridable Named and NameOf methods,
 * while MemberName and TryMember give derived converters lookups that do not throw.
 */
namespace SuperMetroid.Core.Saves;

using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

/// <summary>A save file's game-owned JSON serializer context.</summary>
[JsonSerializable(typeof(ControllerButton), TypeInfoPropertyName = "SuperMetroid_Core_Input_ControllerButton")]
[JsonSerializable(typeof(ExploredAreaJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Map_ExploredAreaJsonDocument")]
[JsonSerializable(typeof(ExploredAreaJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Map_ExploredAreaJsonDocumentA")]
[JsonSerializable(typeof(MapCoordinateJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Map_MapCoordinateJsonDocument")]
[JsonSerializable(typeof(MapCoordinateJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Map_MapCoordinateJsonDocumentA")]
[JsonSerializable(typeof(AreaId), TypeInfoPropertyName = "SuperMetroid_Core_Progression_AreaId")]
[JsonSerializable(typeof(AreaId[]), TypeInfoPropertyName = "SuperMetroid_Core_Progression_AreaIdA")]
[JsonSerializable(typeof(DefeatedBosses), TypeInfoPropertyName = "SuperMetroid_Core_Progression_DefeatedBosses")]
[JsonSerializable(typeof(ReserveTankMode), TypeInfoPropertyName = "SuperMetroid_Core_Progression_ReserveTankMode")]
[JsonSerializable(typeof(SamusBeamFlags), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SamusBeamFlags")]
[JsonSerializable(typeof(SamusEquipmentFlags), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SamusEquipmentFlags")]
[JsonSerializable(typeof(SaveStartupRoute), TypeInfoPropertyName = "SuperMetroid_Core_Progression_SaveStartupRoute")]
[JsonSerializable(typeof(SaveAreaBossesJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveAreaBossesJsonDocument")]
[JsonSerializable(typeof(SaveAreaBossesJsonDocument[]), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveAreaBossesJsonDocumentA")]
[JsonSerializable(typeof(HudItem), TypeInfoPropertyName = "SuperMetroid_Core_Samus_HudItem")]
[JsonSerializable(typeof(GameSaveJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_GameSaveJsonDocument")]
[JsonSerializable(typeof(GameSaveSlotJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_GameSaveSlotJsonDocument")]
[JsonSerializable(typeof(SaveControllerJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveControllerJsonDocument")]
[JsonSerializable(typeof(Dictionary<string, GameSaveSlotJsonDocument>), TypeInfoPropertyName = "System_Collections_Generic_Dictionary_string_SuperMetroid_Core_Saves_GameSaveSlotJsonDocument")]
[JsonSerializable(typeof(SaveFileHistory), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveFileHistory")]
[JsonSerializable(typeof(SaveGameTimeJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveGameTimeJsonDocument")]
[JsonSerializable(typeof(SaveInventoryJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveInventoryJsonDocument")]
[JsonSerializable(typeof(SaveProgressionJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveProgressionJsonDocument")]
[JsonSerializable(typeof(SaveResourcesJsonDocument), TypeInfoPropertyName = "SuperMetroid_Core_Saves_SaveResourcesJsonDocument")]
[JsonSerializable(typeof(string[]), TypeInfoPropertyName = "stringA")]
internal sealed partial class SaveJsonContext
	:JsonSerializerContext
{
}

/// <summary>A wire converter for one installed key.</summary>
internal class SaveKeyJsonConverter<TIdentity>
	:JsonConverter<TIdentity>
	where TIdentity:struct, Enum
{
	/// <summary>
	/// Holds one entry per declared member of TIdentity, so a numeric value outside the enum's
	/// declared members has no name here.
	/// </summary>
	private readonly FrozenDictionary<TIdentity, string> names;

	/// <summary>
	/// Reverses names with a case-insensitive ordinal comparer. For example, a key converted to
	/// "morphBall" is also accepted as "MorphBall" or "MORPHBALL".
	/// </summary>
	private readonly FrozenDictionary<string, TIdentity> identities;
	/// <summary>A converter speaking the keys of a block.</summary>
	internal SaveKeyJsonConverter(InstalledKeys<TIdentity> keys)
	{
		Ensure.NotNull(keys, nameof(keys));
		// The camel-case policy lowers the leading word of each installed key, so an installed
		// "MorphBall" is stored as "morphBall".
		names = Enum.GetValues<TIdentity>().ToFrozenDictionary(
			identity => identity,
			identity => JsonNamingPolicy.CamelCase.ConvertName(keys.Of(identity))
		);
		// Built from names rather than from keys directly, so reading accepts exactly the
		// spellings that writing produces, up to letter case.
		identities = names.ToFrozenDictionary(
			entry => entry.Value,
			entry => entry.Key,
			StringComparer.OrdinalIgnoreCase
		);
	}
	/// <summary>Reads one key.</summary>
	public override TIdentity Read(
		ref Utf8JsonReader reader,
		Type typeToConvert,
		JsonSerializerOptions options
	)
	{
		// Only a JSON string can name a key. Numbers, nulls, objects and other tokens are rejected
		// with the token kind in the message.
		if (reader.TokenType != JsonTokenType.String)
		{
			throw new JsonException(
				$"A save's {typeof(TIdentity).Name} is a {reader.TokenType}, not a string naming one."
			);
		}
		// Resolving goes through the virtual Named method, so a derived converter can change how
		// unknown text is handled.
		return Named(
			reader.GetString()
				?? throw new JsonException(
					$"A save's {typeof(TIdentity).Name} has no name."
				)
		);
	}
	/// <summary>Writes one key.</summary>
	public override void Write(
		Utf8JsonWriter writer,
		TIdentity value,
		JsonSerializerOptions options
	)
	{
		// The name comes from the virtual NameOf method, which throws for a value that has no
		// entry in names.
		Ensure.NotNull(writer, nameof(writer)).WriteStringValue(NameOf(value));
	}

	private protected virtual string NameOf(TIdentity value)
	{
		// Fails for any value not declared in TIdentity, such as a number cast to the enum.
		if (!names.TryGetValue(value, out string name))
		{
			throw new JsonException(
				$"{value} is no {typeof(TIdentity).Name} a save can name."
			);
		}
		return name;
	}

	private protected virtual TIdentity Named(string text)
	{
		// The lookup ignores case but otherwise needs an exact match; surrounding spaces or a
		// different word break make the text unknown.
		if (!TryMember(text, out TIdentity member))
		{
			throw new JsonException(
				$"'{text}' names no {typeof(TIdentity).Name}."
			);
		}
		return member;
	}

	private protected string MemberName(TIdentity value)
	{
		// Returns null instead of throwing, for derived converters that need to test a value
		// before writing it.
		return names.TryGetValue(value, out string name) ? name : null;
	}

	private protected bool TryMember(string text, out TIdentity identity)
	{
		// When the text is unknown, identity is left at default(TIdentity) and the result is
		// false.
		return identities.TryGetValue(text, out identity);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When the registry's Begin returns false for this closed generic type, the method returns
		// and names nothing.
		if (!__registry.Begin(typeof(global::SuperMetroid.Core.Saves.SaveKeyJsonConverter<TIdentity>)))
		{
			return;
		}
		// Records the open generic name together with the type argument, so each closed converter
		// type is registered under its own argument.
		__registry.Name(typeof(global::SuperMetroid.Core.Saves.SaveKeyJsonConverter<TIdentity>), new StateGraphName("SuperMetroid.Core.Saves.SaveKeyJsonConverter`1", new Type[] { typeof(TIdentity) }));
	}
}
