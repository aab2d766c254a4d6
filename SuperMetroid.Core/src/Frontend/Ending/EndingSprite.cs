using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro;


namespace SuperMetroid.Core.Frontend.Ending;


/// <summary>
/// The shared base of the supporting credits sprites: each one's role, its definition, and its motion.
/// </summary>
[StateGraph]
internal abstract partial class EndingSprite
{
    /// <summary>The actor this sprite moves and cues.</summary>
    public abstract ICinematicActor<EndingSceneCue> Sprite { get; }


    /// <summary>Draws this sprite with the given art.</summary>
    internal abstract void Draw(ScreenSprites screenSprites, EndingSpriteArt art);


    /// <summary>This sprite's part of the ending.</summary>
    public EndingSpriteRole Role { get; }


    /// <summary>This sprite's record — its role's data-table member.</summary>
    public EndingSpriteRoleDefinition Definition { get; }


    /// <summary>This sprite's motion, as its definition supplies it.</summary>
    internal EndingActorMotion Motion { private get; set; }


    /// <summary>One step of this sprite's motion within its scene.</summary>
    internal void StepMotion(IEndingActorScene scene) => Motion.Step(Sprite, scene);


    /// <summary>Sets up a sprite for the given role from its definition.</summary>
    protected EndingSprite(EndingSpriteRole role)
    {
        Role = role;
        // The table must hold an entry for every role a sprite is built with.
        Definition = EndingSpriteRoleDefinitions.Roles[role];
        // Needs Definition from the line above. The constructor touches no abstract member, since
        // a derived class's fields are not yet set while it runs.
        Motion = Definition.Motion();
    }
}
