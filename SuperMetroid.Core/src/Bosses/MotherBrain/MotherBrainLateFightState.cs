using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The boss-private fight state after Mother Brain's fading-beam animation
/// ends and the mural door can open (metroid1-rainbow-beam.asm through
/// metroid4-death-explosion.asm).
///
/// One instance is preallocated inside the encounter so the
/// Baby-battle trigger can seed the 11 bytes of state the fade steps read — the
/// rainbow phase timer and the dialogue kept animation frame (bank B4 C1F3/C22A).
/// Every value the encounter holds lives in one of three RAM ranges: the 40
/// Mother Brain bytes the wide displacement span reaches, the 32 rainbow bytes
/// it reaches, then beam segment, colour-beam speed and Super-Metroid-2 row.
/// </summary>
internal sealed partial class MotherBrainLateFightState : IStateGraphNode
{
   /// <summary>
   /// The encounter is required, so an instance built here always has one. Stage keeps the enum's
   /// default until a phase setter runs.
   /// </summary>
   internal MotherBrainLateFightState(MotherBrainEnemyState encounter)
   {
      Encounter = Ensure.NotNull(encounter);
   }

   internal MotherBrainEnemyState Encounter { get; }

   /// <summary>The current substate. Every transition changes the catchup cadence.</summary>
   public MotherBrainLateFightStage Stage { get; private set; }

   /// <summary>
   /// The colouring phase, including Samus's two sounds for the wind-up and the
   /// shot (bank B4 metroid1-rainbow-beam.asm — 411D4-411F1 wind-up,
   /// 411A6-411D3 shot).
   /// </summary>
   /// <exception cref="InvalidOperationException">Thrown when the boss is not in the RainbowBeam stage.</exception>
   public MotherBrainRainbowPhase RainbowPhase
   {
      // A phase can be read only while Stage names its stage. Any other read throws, so callers
      // check Stage first. The backing value survives while another stage is active.
      get => Stage == MotherBrainLateFightStage.RainbowBeam
         ? field
         : throw NotIn(MotherBrainLateFightStage.RainbowBeam);
      // Writing a phase also moves Stage to that phase's stage, so a transition is one assignment.
      // Outside the restoring constructor and the state writer, which sets it back, the phase
      // setters are the only place Stage changes. The other five phase setters follow the same rule.
      internal set
      {
         field = value;
         Stage = MotherBrainLateFightStage.RainbowBeam;
      }
   }

   /// <summary>Knockback, talking mouth, then the finish-off boom (bank B4 metroid1-rainbow-beam.asm — 4132B, shared 41331, 416AD-416CD).</summary>
   /// <exception cref="InvalidOperationException">Thrown when the boss is not in the FinishingSamusOff stage.</exception>
   public MotherBrainFinishOffPhase FinishOffPhase
   {
      get => Stage == MotherBrainLateFightStage.FinishingSamusOff
         ? field
         : throw NotIn(MotherBrainLateFightStage.FinishingSamusOff);
      internal set
      {
         field = value;
         Stage = MotherBrainLateFightStage.FinishingSamusOff;
      }
   }

   /// <summary>The seizure-and-split cinematic (bank B4 baby1.asm — 43E6A-43E88, 43E9E-43EE5, 43FDA-44138).</summary>
   /// <exception cref="InvalidOperationException">Thrown when the boss is not in the DrainedByBaby stage.</exception>
   public MotherBrainDrainedPhase DrainedPhase
   {
      get => Stage == MotherBrainLateFightStage.DrainedByBaby
         ? field
         : throw NotIn(MotherBrainLateFightStage.DrainedByBaby);
      internal set
      {
         field = value;
         Stage = MotherBrainLateFightStage.DrainedByBaby;
      }
   }

   /// <summary>Standing back up, then tentacle-first frame walk (bank B4 metroid2.asm — 41C5F, 41B34-41B7A).</summary>
   /// <exception cref="InvalidOperationException">Thrown when the boss is not in the Reviving stage.</exception>
   public MotherBrainRevivalPhase RevivalPhase
   {
      get => Stage == MotherBrainLateFightStage.Reviving
         ? field
         : throw NotIn(MotherBrainLateFightStage.Reviving);
      internal set
      {
         field = value;
         Stage = MotherBrainLateFightStage.Reviving;
      }
   }

   /// <summary>The third fight's super-missile gate and its two eye reactions (bank B4 metroid3.asm — 42BF2-42C3A, 41876, 418BA).</summary>
   /// <exception cref="InvalidOperationException">Thrown when the boss is not in the Phase3Fight stage.</exception>
   public MotherBrainPhase3FightPhase Phase3FightPhase
   {
      get => Stage == MotherBrainLateFightStage.Phase3Fight
         ? field
         : throw NotIn(MotherBrainLateFightStage.Phase3Fight);
      internal set
      {
         field = value;
         Stage = MotherBrainLateFightStage.Phase3Fight;
      }
   }

   /// <summary>Death presentation and end animation (bank BC kraid3.asm — shared 476EE, shared 477AE-477DB, 477E6-47822, 47BE2-47CB9, 47CBA+592).</summary>
   /// <exception cref="InvalidOperationException">Thrown when the boss is not in the Dying stage.</exception>
   public MotherBrainDeathPhase DeathPhase
   {
      get => Stage == MotherBrainLateFightStage.Dying
         ? field
         : throw NotIn(MotherBrainLateFightStage.Dying);
      internal set
      {
         field = value;
         Stage = MotherBrainLateFightStage.Dying;
      }
   }

   /// <summary>
   /// This builds the exception but does not throw it. The message names both stages, e.g. "in its
   /// Reviving stage, not Dying".
   /// </summary>
   private InvalidOperationException NotIn(MotherBrainLateFightStage stage) => new(
      $"Mother Brain's late fight is in its {Stage} stage, not {stage}.");

   /// <summary>
   /// Both positions expose only the Whole part of the body and head positions.
   /// </summary>
   internal Position16<RoomPixels> BodyPosition => Encounter.Body.Position.Whole;

   internal Position16<RoomPixels> BrainPosition => Encounter.Head.Position.Whole;

   /// <summary>
   /// Moves the brain sprite to a whole-pixel position (bank A9 1e76.asm — 1F09E-1F0AE).
   /// </summary>
   internal void MoveBrainTo(Position16<RoomPixels> position)
   {
      // The head position is rebuilt from its current value through WithWhole, the same part
      // BrainPosition reads back.
      Encounter.Head.Position = Encounter.Head.Position.WithWhole(position);
   }

   /// <summary>Downward speed of the falling brain (0x2C bytes, bank B4 kraid_brain_body.asm).</summary>
   public SignedEightEight BrainFallSpeed { get; internal set; }

   /// <summary>
   /// Whether the colour-splash sound (0x24) is currently playing (0x7E0FAE,
   /// bank A9 1e76.asm). The bank-A9 animation handler's falling branch reruns
   /// the start only while this is clear, so a fall chained past recovery keeps
   /// the original looping sound instead of replaying it (IDA metroid2 export
   /// near B28FF8-B29119 — 1f3ff-1f456).
   /// </summary>
   public bool RainbowBeamSoundPlaying { get; internal set; }

   /// <summary>
   /// Whether the body sprite has been returned to its alert palette
   /// (0x7E0FA8, bank B4 metroid1-rainbow-beam.asm — 416B2 shot-5 routine).
   /// The shot-5 routine sets it; the death presentation tests it and, when
   /// clear, restores the body's working palette, re-registers the two healths,
   /// and recolours the brain heads — so it clears again only with the encounter
   /// (bank AB CB7C.asm — 19802-19825).
   /// </summary>
   public bool HealthColoursEnabled { get; internal set; }

   /// <summary>Which corpse Phase 2 left behind (from bank-B4 statecheck's 0x7E0FAC).</summary>
   public MotherBrainPhase2CorpseState Phase2CorpseState { get; internal set; }

   /// <summary>
   /// Whether the Baby sprite has been spawned at sprite index 2 (0x7E7816),
   /// the pacifier sprite 3 offset — see bank B4 baby1.asm near 30A24E for the
   /// index and bank A7 efe2.asm for the spawn mechanics.
   /// </summary>
   public bool BabyMetroidSpawned { get; internal set; }

   internal void SetHeadAnimation(MotherBrainHeadSegment segment)
   {
      MotherBrainEncounterAccess.SetMotherBrainBrainAnimation(Encounter, segment);
   }

   internal void SetBodyAnimation(MotherBrainBodySegment segment)
   {
      MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(Encounter, segment);
   }

   /// <summary>
   /// Turns neck movement on at the rising per-update turn, with the lower neck driven up and the
   /// upper neck driven down together.
   /// </summary>
   internal void RetractHead()
   {
      Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Rising;
      Encounter.NeckMovementEnabled = true;
      Encounter.LowerNeckMovement = MotherBrainNeckMovement.Raise;
      Encounter.UpperNeckMovement = MotherBrainNeckMovement.Lower;
   }

   /// <summary>
   /// The walk helper's result is passed back unchanged. The backward walk below does the same.
   /// </summary>
   internal bool RequestWalkForward(int targetX, MotherBrainWalkSpeed speed)
   {
      return MotherBrainWalks.Forwards(Encounter, targetX, speed);
   }

   internal bool RequestWalkBackward(int targetX, MotherBrainWalkSpeed speed)
   {
      return MotherBrainWalks.Backwards(Encounter, targetX, speed);
   }

   /// <summary>
   /// One chance in four, each walk step: a standing boss sits down, a seated one
   /// gets up drawn out (bank B4 metroid2.asm — 1EFC7-1F05C).
   /// </summary>
   internal void MaybeRequestStandUpOrLeanDown(MotherBrainRandomSample randomNumberSeed)
   {
      // When the sample does not take the posture-change chance, the pose is left alone for this
      // step.
      if (!randomNumberSeed.Takes(MotherBrainRandomDefinitions.PostureChanges))
      {
         return;
      }

      // Only Standing and LeaningDown react. Crouched, walking and other poses stay as they are
      // even when the chance hits.
      if (Encounter.Pose == MotherBrainBodyPose.Standing)
      {
         SetBodyAnimation(MotherBrainBodySegment.LeanDown);
      }
      else if (Encounter.Pose == MotherBrainBodyPose.LeaningDown)
      {
         // LeaningDown goes through MakeBodyStandUp, which finds StandAfterLeaning in the table.
         MakeBodyStandUp();
      }
   }

   /// <summary>
   /// The table is built on first use and then reused. A null entry means the pose has no stand-up
   /// animation. Standing is listed as null, but MakeBodyStandUp returns before looking it up.
   /// </summary>
   private static IdentityTable<MotherBrainBodyPose, MotherBrainBodySegment?> StandingAnimations => field ??= new(
      new Dictionary<MotherBrainBodyPose, MotherBrainBodySegment?>
      {
         [MotherBrainBodyPose.Crouched] = MotherBrainBodySegment.StandAfterCrouchFast,
         [MotherBrainBodyPose.LeaningDown] = MotherBrainBodySegment.StandAfterLeaning,
         [MotherBrainBodyPose.Standing] = null,
         [MotherBrainBodyPose.Walking] = null,
         [MotherBrainBodyPose.CrouchingTransition] = null,
         [MotherBrainBodyPose.DeathBeam] = null,
      });

   /// <summary>
   /// Starts the stand-up animation for the current posture if there is one, and
   /// reports whether the boss is already standing (B4's $01234E).
   /// </summary>
   internal bool MakeBodyStandUp()
   {
      // Standing is the only pose that reports true. A true result therefore never comes with a
      // newly started animation.
      if (Encounter.Pose == MotherBrainBodyPose.Standing)
      {
         return true;
      }

      // Crouched and LeaningDown start their stand-up segment and report false. Walking,
      // CrouchingTransition and DeathBeam have no entry, so nothing starts.
      if (StandingAnimations[Encounter.Pose] is { } segment)
      {
         SetBodyAnimation(segment);
      }

      return false;
   }

   /// <summary>
   /// Only this type's own fields are written; no base type adds any.
   /// </summary>
   private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState(IStateGraphWriter __writer)
   {
      __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState(__writer);
   }

   private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState(IStateGraphWriter __writer)
   {
      // Thirteen fields, written in the order the restoring constructor reads them. Adding,
      // removing or moving a field has to change both places and this count.
      __writer.Fields(13);
      __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_0);
      __writer.Write(Encounter);
      __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_1);
      __writer.WriteEnum(Stage);
      var __stage = Stage;
      try
      {
         __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_2);
         Stage = MotherBrainLateFightStage.RainbowBeam;
         __writer.WriteEnum(RainbowPhase);
         __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_3);
         Stage = MotherBrainLateFightStage.FinishingSamusOff;
         __writer.WriteEnum(FinishOffPhase);
         __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_4);
         Stage = MotherBrainLateFightStage.DrainedByBaby;
         __writer.WriteEnum(DrainedPhase);
         __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_5);
         Stage = MotherBrainLateFightStage.Reviving;
         __writer.WriteEnum(RevivalPhase);
         __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_6);
         Stage = MotherBrainLateFightStage.Phase3Fight;
         __writer.WriteEnum(Phase3FightPhase);
         __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_7);
         Stage = MotherBrainLateFightStage.Dying;
         __writer.WriteEnum(DeathPhase);
      }
      finally
      {
         Stage = __stage;
      }
      __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_8);
      __writer.WriteValue(BrainFallSpeed);
      __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_9);
      __writer.WriteScalar(RainbowBeamSoundPlaying);
      __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_10);
      __writer.WriteScalar(HealthColoursEnabled);
      __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_11);
      __writer.WriteEnum(Phase2CorpseState);
      __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_12);
      __writer.WriteScalar(BabyMetroidSpawned);
   }

   private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState(IStateGraphVisitor __visitor)
   {
      // Encounter is the only child node. Every other field is an enum, a bool or a
      // SignedEightEight value with nothing to walk.
      __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_0, Encounter);
   }

   private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState(IStateGraphVisitor __visitor)
   {
      __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState(__visitor);
   }

   [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
   private MotherBrainLateFightState(IStateGraphReader __reader, StateGraphRestore __restore)
   {
      // Registers this instance before any field is read. A reference back to it met while reading
      // Encounter then resolves to this object rather than a new one.
      __reader.Created(this);
      // This count must match the thirteen fields the writer announces, and the fields must be
      // read in the same order.
      __reader.Fields(13);
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_0);
      Encounter = __reader.Read<MotherBrainEnemyState>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_1);
      var __stage = __reader.ReadEnum<MotherBrainLateFightStage>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_2);
      RainbowPhase = __reader.ReadEnum<MotherBrainRainbowPhase>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_3);
      FinishOffPhase = __reader.ReadEnum<MotherBrainFinishOffPhase>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_4);
      DrainedPhase = __reader.ReadEnum<MotherBrainDrainedPhase>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_5);
      RevivalPhase = __reader.ReadEnum<MotherBrainRevivalPhase>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_6);
      Phase3FightPhase = __reader.ReadEnum<MotherBrainPhase3FightPhase>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_7);
      DeathPhase = __reader.ReadEnum<MotherBrainDeathPhase>();
      Stage = __stage;
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_8);
      BrainFallSpeed = __reader.Read<SignedEightEight>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_9);
      RainbowBeamSoundPlaying = __reader.ReadScalar<bool>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_10);
      HealthColoursEnabled = __reader.ReadScalar<bool>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_11);
      Phase2CorpseState = __reader.ReadEnum<MotherBrainPhase2CorpseState>();
      __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_12);
      BabyMetroidSpawned = __reader.ReadScalar<bool>();
   }

   void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
   {
      __StateRegister(__registry);
   }

   internal static void __StateRegister(IStateGraphRegistry __registry)
   {
      // Nothing below runs when Begin returns false, so the node and its enums are registered only
      // on a true result.
      if (!__registry.Begin(typeof(MotherBrainLateFightState)))
      {
         return;
      }

      // The reader factory passes a default StateGraphRestore, which the restoring constructor
      // never reads. The enums after it cover every enum written, plus the pose and segment types
      // of StandingAnimations.
      __registry.Node<MotherBrainLateFightState>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState(__writer), static (__reader) => new MotherBrainLateFightState(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState(__visitor));
      __registry.Enum<MotherBrainLateFightStage>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightStage"), false);
      __registry.Enum<MotherBrainRainbowPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowPhase"), false);
      __registry.Enum<MotherBrainFinishOffPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFinishOffPhase"), false);
      __registry.Enum<MotherBrainDrainedPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDrainedPhase"), false);
      __registry.Enum<MotherBrainRevivalPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRevivalPhase"), false);
      __registry.Enum<MotherBrainPhase3FightPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3FightPhase"), false);
      __registry.Enum<MotherBrainDeathPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathPhase"), false);
      __registry.Enum<MotherBrainPhase2CorpseState>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2CorpseState"), false);
      __registry.Enum<MotherBrainBodyPose>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPose"), false);
      __registry.Enum<MotherBrainBodySegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodySegment"), false);
      // The table type is registered even though this node never writes the static table.
      IdentityTable<MotherBrainBodyPose, MotherBrainBodySegment?>.__StateRegister(__registry);
   }

   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_0 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "Encounter");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_1 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "Stage");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_2 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "RainbowPhase");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_3 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "FinishOffPhase");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_4 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "DrainedPhase");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_5 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "RevivalPhase");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_6 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "Phase3FightPhase");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_7 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "DeathPhase");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_8 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "BrainFallSpeed");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_9 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "RainbowBeamSoundPlaying");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_10 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "HealthColoursEnabled");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_11 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "Phase2CorpseState");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainLateFightState_12 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState", "BabyMetroidSpawned");
}
