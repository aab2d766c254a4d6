
/*
 * Maps each reward actor to the start it begins from and the animation it plays. The table is
 * built the first time Get is called and is kept in byActor, so later lookups reuse it. Several
 * actors share one start and differ only in animation. The standing and jumping parts of the same
 * look share a start, so a jump part plays its jump animation from the same start as the standing
 * part.
 */
namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The parts of Samus the ending's reward shows, standing and jumping; EndingRewardActors gives
/// each its start and animation.
/// </summary>
public enum EndingRewardActor
{
    SuitlessUpper,
    SuitlessLower,
    JumpSuitlessBody,
    HelmetlessHead,
    SuitedBody,
    SuitedArm,
    JumpHelmetlessHead,
    JumpSuitedBody,
    HelmetedHead,
    JumpHelmetedHead,
}

[StateGraph]
internal readonly partial record struct EndingRewardActorDefinition(
    EndingRewardStart Start,
    EndingRewardAnimation Animation
);

[StateGraphCatalog]
internal static partial class EndingRewardActors
{
    /// <summary>
    /// Null until the first lookup. The ??= in GetByDefinition fills it once, and every later read
    /// returns that same table.
    /// </summary>
    private static IdentityTable<EndingRewardActor, EndingRewardActorDefinition>? byActor;

    /// <summary>
    /// Builds one dictionary entry for each of the ten enum values and wraps the dictionary in an
    /// IdentityTable. The suitless halves and the suitless jump body all use Suitless. The suited
    /// body, the arm and the suited jump body use SuitedBody. Each head uses its own start,
    /// helmeted or helmetless, for both the standing gesture and the jump.
    /// </summary>
    private static IdentityTable<EndingRewardActor, EndingRewardActorDefinition> GetByDefinition
    {
        get =>
            byActor ??=
                new(
                    new Dictionary<EndingRewardActor, EndingRewardActorDefinition>
                    {
                        [EndingRewardActor.SuitlessUpper] =
                            new(
                                EndingRewardStartDefinitions.Suitless,
                                EndingRewardAnimation.HairRelease
                            ),
                        [EndingRewardActor.SuitlessLower] =
                            new(
                                EndingRewardStartDefinitions.Suitless,
                                EndingRewardAnimation.HairReleaseLegs
                            ),
                        [EndingRewardActor.SuitedBody] =
                            new(
                                EndingRewardStartDefinitions.SuitedBody,
                                EndingRewardAnimation.GestureBody
                            ),
                        [EndingRewardActor.SuitedArm] =
                            new(
                                EndingRewardStartDefinitions.SuitedBody,
                                EndingRewardAnimation.GestureArm
                            ),
                        [EndingRewardActor.HelmetedHead] =
                            new(
                                EndingRewardStartDefinitions.HelmetedHead,
                                EndingRewardAnimation.GestureHelmet
                            ),
                        [EndingRewardActor.HelmetlessHead] =
                            new(
                                EndingRewardStartDefinitions.HelmetlessHead,
                                EndingRewardAnimation.GestureHead
                            ),
                        [EndingRewardActor.JumpSuitlessBody] =
                            new(
                                EndingRewardStartDefinitions.Suitless,
                                EndingRewardAnimation.SuitlessJump
                            ),
                        [EndingRewardActor.JumpSuitedBody] =
                            new(
                                EndingRewardStartDefinitions.SuitedBody,
                                EndingRewardAnimation.SuitedJump
                            ),
                        [EndingRewardActor.JumpHelmetedHead] =
                            new(
                                EndingRewardStartDefinitions.HelmetedHead,
                                EndingRewardAnimation.HelmetJump
                            ),
                        [EndingRewardActor.JumpHelmetlessHead] =
                            new(
                                EndingRewardStartDefinitions.HelmetlessHead,
                                EndingRewardAnimation.HeadJump
                            ),
                    }
                );
    }

    /// <summary>
    /// Indexes the cached table by actor. For example, JumpSuitedBody yields the SuitedBody start
    /// with the SuitedJump animation, and SuitedArm yields the same start with GestureArm.
    /// </summary>
    public static EndingRewardActorDefinition Get(EndingRewardActor definition)
    {
        return GetByDefinition[definition];
    }
}
