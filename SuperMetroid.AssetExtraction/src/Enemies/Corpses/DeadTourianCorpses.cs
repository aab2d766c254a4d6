/*
 * Maps each dead Tourian corpse species to an ordered set of variants, using two tables keyed by
 * species and indexed by variant: one holds corpse definitions and the other holds row upload
 * lists. Callers read VariantCount to bound an index, then read entries through Variants or
 * RowUploadList. Variant indexes are checked against the definitions table only, so each species
 * needs the same number of entries in both tables. __StateRegister reports the class, its enums,
 * and its array and dictionary shapes to a state-graph registry.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Corpses;

namespace SuperMetroid.AssetExtraction.Enemies.Corpses;

internal static partial class DeadTourianCorpses
{
    /// <summary>
    /// The count comes from the definitions table: Zoomer gives 3, Ripper 2 and Skree 3. A species
    /// missing from that table throws inside Variants.
    /// </summary>
    internal static int VariantCount(
        DeadTourianCorpseSpecies species)
    {
        return Variants(species).Length;
    }

    private static void RequireVariant(
        DeadTourianCorpseSpecies species,
        int variantIndex)
    {
        // Casting to uint turns a negative index such as -1 into a very large value, so this one
        // comparison rejects both negative indexes and indexes past the end.
        if ((uint)variantIndex >= Variants(species).Length)
        {
            throw new ArgumentOutOfRangeException(
                nameof(variantIndex),
                variantIndex,
                null);
        }
    }

    internal static CorpseRowUploadList RowUploadList(
        DeadTourianCorpseSpecies species,
        int variantIndex)
    {
        RequireVariant(species, variantIndex);

        // A species that passed RequireVariant but is missing from this table still throws here,
        // reported against the species parameter.
        if (!ListByVariant.TryGetValue(
            species,
            out CorpseRowUploadList[]? lists))
        {
            throw new ArgumentOutOfRangeException(
                nameof(species),
                species,
                null);
        }

        // Zoomer index 2 returns SecondZoomerOnItsBack, although its definition at the same index
        // equals index 0's ZoomerOnItsBack.
        return lists[variantIndex];
    }

    internal static DeadTourianCorpseDefinition[] Variants(
        DeadTourianCorpseSpecies species)
    {
        if (!CorpseByVariant.TryGetValue(
            species,
            out DeadTourianCorpseDefinition[]? variants))
        {
            throw new ArgumentOutOfRangeException(
                nameof(species),
                species,
                null);
        }

        // The stored array itself is returned, so writing into it changes what every later caller
        // sees.
        return variants;
    }

    internal static void __StateRegister(
        IStateGraphRegistry __registry)
    {
        // When Begin returns false the method stops, and none of the registrations below are made.
        if (!__registry.Begin(typeof(DeadTourianCorpses)))
        {
            return;
        }

        __registry.Name(
            typeof(DeadTourianCorpses),
            new StateGraphName(
                "SuperMetroid.AssetExtraction.Enemies.Corpses.DeadTourianCorpses",
                new Type[]
                {
                }));

        __registry.Enum<DeadTourianCorpseSpecies>(
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseSpecies",
                new Type[]
                {
                }),
            false);

        // These array and dictionary registrations match the field types of CorpseByVariant and
        // ListByVariant.
        __registry.Array<DeadTourianCorpseDefinition>();

        __registry.Dictionary<
            DeadTourianCorpseSpecies,
            DeadTourianCorpseDefinition[]
        >();

        __registry.Enum<CorpseRowUploadList>(
            new StateGraphName(
                "SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowUploadList",
                new Type[]
                {
                }),
            false);

        __registry.Array<CorpseRowUploadList>();

        __registry.Dictionary<
            DeadTourianCorpseSpecies,
            CorpseRowUploadList[]
        >();
    }

    /// <summary>
    /// Variants may repeat a definition; all three Skree variants share one definition and are told
    /// apart only by their upload lists.
    /// </summary>
    private static readonly Dictionary<
        DeadTourianCorpseSpecies,
        DeadTourianCorpseDefinition[]
    > CorpseByVariant = new()
    {
        [DeadTourianCorpseSpecies.Zoomer] =
        [
            DeadTourianCorpseDefinitions.ZoomerOnItsBack,
            DeadTourianCorpseDefinitions.ZoomerUpright,
            DeadTourianCorpseDefinitions.ZoomerOnItsBack
        ],

        [DeadTourianCorpseSpecies.Ripper] =
        [
            DeadTourianCorpseDefinitions.RipperLevel,
            DeadTourianCorpseDefinitions.RipperTilted
        ],

        [DeadTourianCorpseSpecies.Skree] =
        [
            DeadTourianCorpseDefinitions.Skree,
            DeadTourianCorpseDefinitions.Skree,
            DeadTourianCorpseDefinitions.Skree
        ]
    };

    /// <summary>
    /// Each array must line up index by index with the same species' array in CorpseByVariant.
    /// </summary>
    private static readonly Dictionary<
        DeadTourianCorpseSpecies,
        CorpseRowUploadList[]
    > ListByVariant = new()
    {
        [DeadTourianCorpseSpecies.Zoomer] =
        [
            CorpseRowUploadList.ZoomerOnItsBack,
            CorpseRowUploadList.ZoomerUpright,
            CorpseRowUploadList.SecondZoomerOnItsBack
        ],

        [DeadTourianCorpseSpecies.Ripper] =
        [
            CorpseRowUploadList.RipperLevel,
            CorpseRowUploadList.RipperTilted
        ],

        [DeadTourianCorpseSpecies.Skree] =
        [
            CorpseRowUploadList.Skree,
            CorpseRowUploadList.SecondSkree,
            CorpseRowUploadList.ThirdSkree
        ]
    };
}
