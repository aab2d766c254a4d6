using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>How a body-phase grapple enemy contact resolves.</summary>
/// <remarks>Reactions map to invincibility duration and paralysis.</remarks>
/// <include file="../../../../Docs/Core/Samus/Grapple.xml" path="Core/Samus/Grapple/GrappleEnemyReaction" />
public enum GrappleEnemyReaction
{
    /// <summary>
    /// Only Attach, AttachWithoutInvincibility and AttachAndParalyze attach the beam, as
    /// GrappleEnemyCollision.Attaches lists them. Damage and Ignore leave it unattached. A new
    /// attaching reaction must also be added to Attaches, or contacts with it will not attach.
    /// </summary>
    Attach, AttachWithoutInvincibility, Damage, AttachAndParalyze, Ignore,

    /// <summary>The grappled enemy dies; the beam is not attached.</summary>
    Kill,

    /// <summary>The grappled enemy is held frozen and the beam is cancelled.</summary>
    Cancel,

    /// <summary>The names the enemy definitions give: Damage hurts Samus, Ignore has no interaction.</summary>
    HurtSamus = Damage,
    None = Ignore,
}

/// <summary>A body-phase enemy contact resolved to its reaction, PLM anchor, and contact damage.</summary>
/// <include file="../../../../Docs/Core/Samus/Grapple.xml" path="Core/Samus/Grapple/GrappleEnemyCollision" />
public readonly partial record struct GrappleEnemyCollision(GrappleEnemyReaction Reaction, Position16<RoomPixels> Anchor, int EnemyDamage)
{
    /// <summary>Whether the contact attaches the beam.</summary>
    public bool Attaches => Reaction is GrappleEnemyReaction.Attach
        or GrappleEnemyReaction.AttachWithoutInvincibility
        or GrappleEnemyReaction.AttachAndParalyze;
}
