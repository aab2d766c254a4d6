/*
 * Runs the sound-effect libraries of an SPC sound driver. Each frame, HandleSoundLibraryCommand
 * either starts a newly polled sound, if RejectsRequest admits it, or advances the sound already
 * playing. StartSound releases any voices the library still holds, then records the command's
 * stream pointer and applies its voice-count and priority policy through ConfigureSoundLibrary. A
 * later call finds the library playing and runs ProcessSoundLibrary: on its first pass this
 * borrows free music voices through InitializeSoundLibrary, and on every pass RunSoundChannel
 * interprets each channel's byte program. The voice masks in SpcVoices, the music channel array
 * and the DSP registers are shared with music playback, and ResetSoundChannel hands each borrowed
 * voice back.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial class SpcSoundLibraries
{
   /// <summary>
   /// Sound programs are read from this memory.
   /// </summary>
   private readonly SpcRam ram;
   /// <summary>
   /// Music channels, indexed by voice number; a sound channel borrows the entry at VoiceIndex
   /// &gt;&gt; 1.
   /// </summary>
   private readonly ManagedSpcMusicChannel[] channels;
   private readonly IReadOnlyDictionary<SoundEffectLibrary, ManagedSpcSoundLibrary> soundLibraries;
   private readonly ManagedSnesDsp dsp;
   /// <summary>
   /// Voice masks shared with music playback: channel-on, current channel, key on/off, echo and
   /// noise.
   /// </summary>
   private readonly SpcVoices _voices;

   internal SpcSoundLibraries(
      SpcRam ram,
      ManagedSpcMusicChannel[] channels,
      IReadOnlyDictionary<SoundEffectLibrary, ManagedSpcSoundLibrary> soundLibraries,
      ManagedSnesDsp dsp,
      SpcVoices voices)
    {
        this.ram = ram;
        this.channels = channels;
        this.soundLibraries = soundLibraries;
        this.dsp = dsp;
        _voices = voices;
    }

    /// <summary>
    /// Reads the byte at Pointer + PointerIndex and then advances the index. The address wraps at
    /// 16 bits and the index at 8 bits, so Pointer 0xFFF0 with index 0x20 reads address 0x0010. An
    /// index past 255 returns to offset 0.
    /// </summary>
    private byte ReadSoundByte(ManagedSpcSoundChannel channel)
    {
        int address = (ushort)(channel.Pointer + channel.PointerIndex);
        channel.PointerIndex = SpcDriverWrap.Byte(channel.PointerIndex + 1);
        return ram[address];
    }

    internal void HandleSoundLibraryCommand(
      SoundEffectLibrary soundLibrary,
      SoundRequestCheck<byte> poll)
    {
        ManagedSpcSoundLibrary library = soundLibraries[soundLibrary];
        // A request counts only when the poll changed, so an unchanged nonzero value does not
        // restart its sound.
        int? command = ( poll.Changed ? poll.Request?.Sound : null );
        // Zero is not a sound. A zero or rejected request falls through to the else branch, so the
        // current sound keeps playing.
        if ( command is { } value && value != 0 && !RejectsRequest(soundLibrary, value, library.Priority, library.Mode) )
            {
            StartSound(soundLibrary, value);
        }
        else if (library.IsPlaying)
        {
            ProcessSoundLibrary(soundLibrary);
        }
    }

    private void StartSound(SoundEffectLibrary soundLibrary, int command)
    {
        ManagedSpcSoundLibrary library = soundLibraries[soundLibrary];
        ManagedSpcSoundChannel[] channels = library.Channels;
        // EnabledVoices is cleared before the resets, so the first ResetSoundChannel already finds
        // it zero. That clears CurrentSound, Priority and Initialized, which makes the new sound
        // allocate voices afresh.
        if (library.IsPlaying)
        {
            library.EnabledVoices = 0;
            foreach (ManagedSpcSoundChannel soundChannel in channels)
            {
                ResetSoundChannel(library, soundChannel);
            }
        }
        foreach (ManagedSpcSoundChannel soundChannel in channels)
        {
            // Any slide state other than Off becomes NextNote. This keeps a leftover SlidingLegato
            // from skipping the release and key-on of the new sound's first note.
            soundChannel.Slide = soundChannel.Slide == SoundEffectSlide.Off ? SoundEffectSlide.Off : SoundEffectSlide.NextNote;
        }
        // Commands are 1-based. The unsigned comparison turns command 0 into index -1, read as a
        // huge value, so it is rejected along with anything past the table's count.
        int commandIndex = command - 1;
        if ((uint)commandIndex >= SpcSoundEffectTables.CommandCount(soundLibrary))
        {
            throw new InvalidDataException($"SPC sound library {soundLibrary} has no command ${command:X2}.");
        }
        // The index is doubled to step over two-byte table entries: command 3 gives 4. The byte
        // cast wraps for commands above 128.
        library.CurrentSoundIndex = (byte)(commandIndex * 2);
        library.CurrentPointer = SpcSoundEffectTables.StreamPointer(soundLibrary, command);
        library.CurrentSound = command;
        ConfigureSoundLibrary(soundLibrary, library, SpcSoundEffectTables.PolicyKey(soundLibrary, command));
   }

    /// <summary>
    /// Decides whether a request is refused. Clearing commands are always admitted. PriorityExempt
    /// commands are refused only while a library that supports low-health mode is in that mode.
    /// ByPriority commands are also refused while the current priority is nonzero: for example,
    /// priority 1 in Normal mode refuses them. An unknown admission value throws.
    /// </summary>
    internal static bool RejectsRequest(SoundEffectLibrary soundLibrary, int command, int priority, SoundLibraryMode mode)
    {
        bool lowHealth = SpcSoundEffectTables.HasLowHealthMode(soundLibrary) && mode == SoundLibraryMode.LowHealth;
        return SpcSoundEffectTables.Admission(soundLibrary, command) switch
        {
            SpcSoundRequestAdmission.Clearing         => false,
            SpcSoundRequestAdmission.PriorityExempt   => lowHealth,
            SpcSoundRequestAdmission.ByPriority       => lowHealth || priority != 0,
            _                                         => throw new ArgumentOutOfRangeException(nameof(command)),
        };
    }

    /// <summary>
    /// Parses the command's policy key into the enum for its library and applies it. Parse receives
    /// the library so that it can report a failure.
    /// </summary>
    internal static void ConfigureSoundLibrary(SoundEffectLibrary soundLibrary, ManagedSpcSoundLibrary library, string policyKey)
    {
       switch ( soundLibrary )
       {
          case SoundEffectLibrary.One   : Configure(library, SpcSoundPolicyCodec.Parse<SpcLibrary1Policy>( SpcSoundPolicyCodec.Library1Keys, policyKey, soundLibrary )); break;
         case SoundEffectLibrary.Two   : Configure(library, SpcSoundPolicyCodec.Parse<SpcLibrary2Policy>( SpcSoundPolicyCodec.Library2Keys, policyKey, soundLibrary )); break;
         case SoundEffectLibrary.Three : Configure( library, SpcSoundPolicyCodec.Parse<SpcLibrary3Policy>( SpcSoundPolicyCodec.Library3Keys, policyKey, soundLibrary ) ); break;
         default                                       : throw new ArgumentOutOfRangeException(nameof(soundLibrary), soundLibrary, "Undefined sound library.");
      }
   }

   /// <summary>
   /// Library one maps each policy to a voice count and a priority. FourVoicesLowPriority and
   /// PowerBombFourVoices share the same setup. The checked casts throw only if a value leaves the
   /// byte range.
   /// </summary>
   private static void Configure(ManagedSpcSoundLibrary library, SpcLibrary1Policy policy)
    {
       (int voicesToSetup, int priority) = policy switch
        {
            SpcLibrary1Policy.OneVoiceLowPriority                                              => new SoundLibrarySetup(1, 0),
            SpcLibrary1Policy.OneVoiceHighPriority                                             => new SoundLibrarySetup(1, 1),
            SpcLibrary1Policy.TwoVoicesLowPriority                                             => new SoundLibrarySetup(2, 0),
            SpcLibrary1Policy.ThreeVoicesHighPriority                                          => new SoundLibrarySetup(3, 1),
            SpcLibrary1Policy.FourVoicesLowPriority or SpcLibrary1Policy.PowerBombFourVoices  => new SoundLibrarySetup(4, 0),
            _                                                                                  => throw new ArgumentOutOfRangeException(nameof(policy), policy, "Undefined library-one policy."),
        };
       library.VoicesToSetup = checked((byte)voicesToSetup);
       library.Priority = checked((byte)priority);
    }

    private static void Configure( ManagedSpcSoundLibrary library, SpcLibrary2Policy policy )
    {
       ( int voicesToSetup, int priority ) = policy switch
       {
          SpcLibrary2Policy.OneVoiceLowPriority   => new SoundLibrarySetup( 1, 0 ),
          SpcLibrary2Policy.OneVoiceHighPriority  => new SoundLibrarySetup( 1, 1 ),
          SpcLibrary2Policy.TwoVoicesLowPriority  => new SoundLibrarySetup( 2, 0 ),
          SpcLibrary2Policy.TwoVoicesHighPriority => new SoundLibrarySetup( 2, 1 ),
          _ => throw new ArgumentOutOfRangeException(nameof(policy), policy, "Undefined library-two policy."),
        };
       library.VoicesToSetup = checked( ( byte ) voicesToSetup );
       library.Priority = checked( ( byte ) priority );
   }

   /// <summary>
   /// Library three can also change Mode, which RejectsRequest reads. LowHealthModePreservePriority
   /// leaves Priority unchanged. CancelAndClearLowHealthMode returns to Normal and sets priority 1.
   /// </summary>
   private static void Configure(ManagedSpcSoundLibrary library, SpcLibrary3Policy policy)
    {
      switch ( policy )
      {
         case SpcLibrary3Policy.OneVoiceLowPriority   : library.VoicesToSetup = 1; library.Priority = 0; break;
         case SpcLibrary3Policy.TwoVoicesLowPriority  : library.VoicesToSetup = 2; library.Priority = 0; break;
         case SpcLibrary3Policy.TwoVoicesHighPriority : library.VoicesToSetup = 2; library.Priority = 1; break;
         case SpcLibrary3Policy.OneVoiceHighPriority  : library.VoicesToSetup = 1; library.Priority = 1; break;
         case SpcLibrary3Policy.LowHealthModePreservePriority: library.VoicesToSetup = 1; library.Mode = SoundLibraryMode.LowHealth; break;
         case SpcLibrary3Policy.CancelAndClearLowHealthMode: library.VoicesToSetup = 1; library.Mode = SoundLibraryMode.Normal; library.Priority = 1; break;
         default: throw new ArgumentOutOfRangeException(nameof(policy), policy, "Undefined library-three policy.");
      }
    }

    /// <summary>
    /// Initialization happens on the first pass after a start, because StartSound's reset leaves
    /// Initialized false. It must run before the channel loop, because VoiceIndexTimesEight is
    /// derived from the VoiceIndex that it assigns.
    /// </summary>
    private void ProcessSoundLibrary(SoundEffectLibrary soundLibrary)
    {
      ManagedSpcSoundLibrary library = soundLibraries[soundLibrary];
      ManagedSpcSoundChannel[] libraryChannels = library.Channels;
      if (!library.Initialized)
      {
         InitializeSoundLibrary(soundLibrary, library, libraryChannels);
         for (int index = 0; index < libraryChannels.Length; ++index)
         {
            ManagedSpcSoundChannel restartedChannel = libraryChannels[index];
            // Each channel's program start is entry index of the pointer table at CurrentPointer.
            restartedChannel.Pointer = _voices.ReadPointerEntry(library.CurrentPointer, index);
            restartedChannel.VoiceIndexTimesEight = (byte)(restartedChannel.VoiceIndex * 8);
            restartedChannel.PointerIndex = 0;
            // A hold of 1 makes the first RunSoundChannel count down to 0 and read the first note
            // at once.
            restartedChannel.FrameHold = 1;
         }
      }
      // Disabled channels, those that got no voice or have finished, return immediately.
      foreach (ManagedSpcSoundChannel soundChannel in libraryChannels)
      {
         RunSoundChannel(library, soundChannel);
      }
    }

   /// <summary>
   /// Allocates voices from voice 8 down to voice 1. VoiceId starts at 9 and is decremented before
   /// each test. VoicesRemaining is a copy of channelOnMask shifted left once per step, so bit 7 of
   /// the pre-shift value always belongs to voice VoiceId. For example, with mask 0x80, voice 8 is
   /// busy and skipped, and voice 7 is tested next using bit 6. Allocation stops once VoicesToSetup
   /// reaches zero.
   /// </summary>
   private void InitializeSoundLibrary(SoundEffectLibrary soundLibrary, ManagedSpcSoundLibrary library, ManagedSpcSoundChannel[] libraryChannels)
   {
        library.VoiceId = 9;
        library.VoicesRemaining = _voices.channelOnMask;
        library.Initialized = true;
        library.ChannelIndex = library.ChannelIndexTimesTwo = 0;
        foreach (ManagedSpcSoundChannel soundChannel in libraryChannels)
      {
          soundChannel.VoiceBitset = 0;
          soundChannel.VoiceIndex = 0;
          // Mask 255 and bitset 0 make ResetSoundChannel on a channel without a voice leave every
          // shared mask unchanged.
          soundChannel.ChannelMask = 255;
            soundChannel.Disabled = true;
      }
        while (( library.VoiceId = SpcDriverWrap.Byte(library.VoiceId - 1) ) != 0)
        {
            int remainingBits = library.VoicesRemaining;
            library.VoicesRemaining = SpcDriverWrap.Byte(library.VoicesRemaining << 1);
            if ( ( remainingBits & 128 ) != 0 )
         {
                continue;
         }
            if (library.VoicesToSetup == 0)
         {
                // Channels past this point stay disabled.
                return;
         }
            library.VoicesToSetup = SpcDriverWrap.Byte(library.VoicesToSetup - 1);
            ManagedSpcSoundChannel soundChannel = libraryChannels[library.ChannelIndex];
            soundChannel.Disabled = false;
            // These three pointers address this channel's allocation state, at per-library base
            // addresses offset by the channel index.
            library.ChannelVoiceBitsetPointer = (ushort)(SpcSoundEffectTables.AllocationStateAddress(soundLibrary, SpcAllocationField.VoiceBitset) + library.ChannelIndex);
            library.ChannelVoiceMaskPointer = (ushort)(SpcSoundEffectTables.AllocationStateAddress(soundLibrary, SpcAllocationField.ChannelMask) + library.ChannelIndex);
            library.ChannelVoiceIndexPointer = (ushort)(SpcSoundEffectTables.AllocationStateAddress(soundLibrary, SpcAllocationField.VoiceIndex) + library.ChannelIndex);
            library.ChannelIndex = SpcDriverWrap.Byte(library.ChannelIndex + 1);
            library.ChannelIndexTimesTwo = SpcDriverWrap.Byte(library.ChannelIndexTimesTwo + 2);
            // VoiceId 8 gives VoiceIndex 14. Shifted right by one, that selects music channel 7.
            // Times eight, it gives 112, the voice's DSP register base.
            library.VoiceIndex = (byte)((library.VoiceId - 1) * 2);
            soundChannel.VoiceIndex = library.VoiceIndex;
            int musicChannelIndex = library.VoiceId - 1;
            // The music channel's state is captured before the voice is taken over, so that it can
            // be restored on release.
            ManagedSpcSoundOwnership.CaptureBorrowedMusicState(channels[musicChannelIndex], soundChannel);
         int voiceBit = (byte)(1 << musicChannelIndex);
            // Setting the channel-on bit marks the voice as taken, so later allocations skip it.
            // The voice's current-channel and echo bits are cleared while the effect plays.
            _voices.channelOnMask = _voices.channelOnMask | voiceBit;
            _voices.currentChannelBit = _voices.currentChannelBit & (byte)~voiceBit;
            _voices.echoEnable = _voices.echoEnable & (byte)~voiceBit;
            library.EnabledVoices = library.EnabledVoices | voiceBit;
            soundChannel.VoiceBitset = voiceBit;
            // ChannelMask is the complement of the voice bit, used to clear that bit from the
            // shared masks.
            soundChannel.ChannelMask = (byte)~voiceBit;
         }
   }

    /// <summary>
    /// Releases one channel. It removes the voice from EnabledVoices and channelOnMask, sets its
    /// current-channel bit back and keys it off. A channel that held a voice restores the music
    /// channel's instrument, final volume and pan flags. When no voices remain, the library becomes
    /// idle.
    /// </summary>
    private void ResetSoundChannel(ManagedSpcSoundLibrary library, ManagedSpcSoundChannel soundChannel)
    {
        soundChannel.Disabled = true;
        soundChannel.UpdateAdsr = false;
        library.EnabledVoices = library.EnabledVoices & soundChannel.ChannelMask;
        _voices.channelOnMask = _voices.channelOnMask & soundChannel.ChannelMask;
        _voices.currentChannelBit = _voices.currentChannelBit | soundChannel.VoiceBitset;
        _voices.keyOff = _voices.keyOff | soundChannel.VoiceBitset;
        if (soundChannel.VoiceBitset != 0)
        {
            ManagedSpcMusicChannel channel = channels[soundChannel.VoiceIndex >> 1];
            _voices.SetInstrumentWithoutSavingId(channel, channel.InstrumentId);
            channel.FinalVolume = soundChannel.Volume;
            channel.PanFlags = soundChannel.PhaseInvert;
        }
        if (library.EnabledVoices == 0)
        {
            library.CurrentSound = 0;
            library.Priority = 0;
            library.Initialized = false;
        }
   }

    /// <summary>
    /// Called once per frame per channel. At the end of a note hold, a non-legato note first keys
    /// off and then waits out a release. On the first pass, ReleaseTimer is set to 2 and FrameHold
    /// to 1, and the timer drops to 1 before returning. On the next frame the hold reaches 0 again,
    /// the timer drops to 0, and the next note is read. A legato slide skips the release entirely.
    /// </summary>
    private void RunSoundChannel(ManagedSpcSoundLibrary library, ManagedSpcSoundChannel soundChannel)
    {
       if (soundChannel.Disabled)
      {
         return;
      }

      soundChannel.FrameHold = SpcDriverWrap.Byte( soundChannel.FrameHold - 1 );
      if ( soundChannel.FrameHold == 0)
      {
         if (soundChannel.Slide != SoundEffectSlide.SlidingLegato)
         {
               soundChannel.Slide = SoundEffectSlide.Off;
               soundChannel.SubnoteDelta = 0;
                soundChannel.TargetNote = 0;
                if (!soundChannel.Releasing)
            {
                    _voices.keyOff = _voices.keyOff | soundChannel.VoiceBitset;
                    soundChannel.ReleaseTimer = 2;
                soundChannel.FrameHold = 1;
                soundChannel.Releasing = true;
            }
                soundChannel.ReleaseTimer = SpcDriverWrap.Byte( soundChannel.ReleaseTimer - 1 );
                if (soundChannel.ReleaseTimer != 0)
            {
                return;
            }
                soundChannel.Releasing = false;
            // Noise is cleared before each new note; only an EnableNoise opcode in the program
            // turns it back on.
            _voices.currentChannelBit = _voices.currentChannelBit & soundChannel.ChannelMask;
            _voices.noiseEnable = _voices.noiseEnable & soundChannel.ChannelMask;
         }
         int soundByte;
         // Control opcodes are consumed until a byte is left to serve as the note's instrument. A
         // continue goes back to the top, because the loop condition is always true.
         do
         {
            soundByte = ReadSoundByte(soundChannel);
            if ( SpcSoundEffectProgramCodec.Is( soundByte, SpcSoundEffectOpcode.SetAdsr ) )
            {
               // The ADSR value is read as a low byte and then a high byte, after which two
               // further program bytes are skipped.
               soundChannel.AdsrSettings = ReadSoundByte(soundChannel);
               soundChannel.AdsrSettings = soundChannel.AdsrSettings | LittleEndianBytes.Word(0, ReadSoundByte(soundChannel));
               soundChannel.PointerIndex = SpcDriverWrap.Byte( soundChannel.PointerIndex + 2 );
               soundChannel.UpdateAdsr = true;
               continue;
            }

            if ( SpcSoundEffectProgramCodec.Is( soundByte, SpcSoundEffectOpcode.PitchSlideLegato ) ||
                  SpcSoundEffectProgramCodec.Is( soundByte, SpcSoundEffectOpcode.PitchSlide ) )
            {
               // A slide opcode reads the delta and the target note. The byte after them then
               // passes through the remaining checks. Slide moves from Off to Sliding, and an
               // ongoing SlidingLegato is kept.
               soundChannel.SlideForm = SpcDriverSnapshot.SlideFormOf( soundByte );
               soundChannel.SubnoteDelta = ReadSoundByte(soundChannel);
                soundChannel.TargetNote = ReadSoundByte(soundChannel);
               if ( soundChannel.Slide == SoundEffectSlide.Off )
               {
                  soundChannel.Slide = SoundEffectSlide.Sliding;
               }

               soundByte = ReadSoundByte(soundChannel);
            }

            if ( SpcSoundEffectProgramCodec.Is( soundByte, SpcSoundEffectOpcode.End ) )
            {
               ResetSoundChannel(library, soundChannel);
               return;
            }

            // The repeat point is the index just after the count byte, that is, the start of the
            // repeated body.
            if ( SpcSoundEffectProgramCodec.Is( soundByte, SpcSoundEffectOpcode.BeginRepeat ) )
            {
               soundChannel.RepeatCounter = ReadSoundByte(soundChannel);
               soundChannel.RepeatPoint = soundChannel.PointerIndex;
               soundByte = ReadSoundByte(soundChannel);
            }

            // RepeatForever always jumps back. EndRepeat jumps back until its count reaches zero,
            // so a count of 3 plays the body 3 times, and a count of 0 wraps to 255 and plays it
            // 256 times. After a jump, the byte at the repeat point is checked only for
            // EnableNoise before being used as the instrument.
            if ( SpcSoundEffectProgramCodec.Is( soundByte, SpcSoundEffectOpcode.RepeatForever ) ||
                  SpcSoundEffectProgramCodec.Is( soundByte, SpcSoundEffectOpcode.EndRepeat ) )
            {
               if ( SpcSoundEffectProgramCodec.Is( soundByte, SpcSoundEffectOpcode.EndRepeat ) )
               {
                  soundChannel.RepeatCounter = SpcDriverWrap.Byte( soundChannel.RepeatCounter - 1 );
                  if ( soundChannel.RepeatCounter == 0 )
                  {
                     continue;
                  }
               }

               soundChannel.PointerIndex = soundChannel.RepeatPoint;
               soundByte = ReadSoundByte(soundChannel);
            }

            if ( SpcSoundEffectProgramCodec.Is( soundByte, SpcSoundEffectOpcode.EnableNoise ) )
            {
               _voices.noiseEnable = _voices.noiseEnable | soundChannel.VoiceBitset;
               continue;
            }

            break;
         } while ( true );

         // A note is laid out as the instrument byte already read, a final-volume byte, a byte for
         // WriteVolume, a note byte and a hold length.
         ManagedSpcMusicChannel voice = channels[soundChannel.VoiceIndex >> 1];
         _voices.SetInstrumentWithoutSavingId(voice, soundByte);
            voice.FinalVolume = ReadSoundByte(soundChannel);
         voice.PanFlags = 0;
         _voices.WriteVolume(voice, SpcFixedPoint.FromWhole(ReadSoundByte(soundChannel)));
         soundByte = ReadSoundByte(soundChannel);
         // A note byte of 246 keeps the current note and subnote. Any other value starts a new
         // note with subnote zero.
         if ( soundByte != 246 )
         {
            soundChannel.Note = soundByte;
            soundChannel.Subnote = 0;
         }

         _voices.WritePitchInner(voice, SpcFixedPoint.Compose( soundChannel.Note, soundChannel.Subnote ) );
             // A hold of 0 wraps to 255 on the next decrement, which lasts 256 frames.
             soundChannel.FrameHold = ReadSoundByte(soundChannel);
         // UpdateAdsr stays set until the channel is reset, so every later note rewrites the same
         // ADSR value.
         if ( soundChannel.UpdateAdsr )
         {
                WriteSoundEffectAdsr(soundChannel.VoiceIndexTimesEight, soundChannel.AdsrSettings);
         }

         // A legato slide changes pitch without re-triggering the voice.
         if ( soundChannel.Slide != SoundEffectSlide.SlidingLegato )
         {
                _voices.keyOn = _voices.keyOn | soundChannel.VoiceBitset;
         }
      }

      // Slides advance every frame, including the frame a note starts.
      if ( soundChannel.Slide == SoundEffectSlide.Off )
      {
         return;
      }

      // Legato form turns the slide into SlidingLegato, so the next note boundary skips the
      // release and the key-on.
      if ( soundChannel.SlideForm == SoundEffectSlideForm.Legato )
      {
         soundChannel.Slide = SoundEffectSlide.SlidingLegato;
      }

      // The subnote is an 8-bit fraction, and bit 8 of the unmasked result signals a borrow or a
      // carry. Going down, subnote 0x10 minus delta 0x20 gives -0x10, which has bit 8 set, so the
      // note drops by one and the subnote becomes 0xF0. The slide stops once the note equals the
      // target.
      if ( soundChannel.Note >= soundChannel.TargetNote )
      {
            int subnote = soundChannel.Subnote - soundChannel.SubnoteDelta;
            soundChannel.Subnote = (byte)subnote;
         if ((subnote & 256) != 0)
         {
                soundChannel.Note = SpcDriverWrap.Byte( soundChannel.Note - 1 );
                if (soundChannel.Note == soundChannel.TargetNote)
            {
               soundChannel.Slide = SoundEffectSlide.Off;
            }
         }
      }
      else
      {
            // Going up, 0xF0 plus 0x20 gives 0x110, which carries into the note and leaves subnote
            // 0x10.
            int subnote = soundChannel.Subnote + soundChannel.SubnoteDelta;
            soundChannel.Subnote = (byte)subnote;
         if ((subnote & 256) != 0)
         {
                soundChannel.Note = SpcDriverWrap.Byte( soundChannel.Note + 1 );
                if (soundChannel.Note == soundChannel.TargetNote)
            {
               soundChannel.Slide = SoundEffectSlide.Off;
            }
         }
      }

      _voices.WritePitchInner(channels[soundChannel.VoiceIndex >> 1], SpcFixedPoint.Compose( soundChannel.Note, soundChannel.Subnote ) );
   }

   /// <summary>
   /// Writes the 16-bit ADSR value to the voice's registers at base + 5 (low byte) and base + 6
   /// (high byte); the base is the voice number times 16. The checked cast throws if the value does
   /// not fit in 16 bits.
   /// </summary>
   private void WriteSoundEffectAdsr(int voiceIndexTimesEight, int adsr)
    {
        dsp.WriteRegister( ( byte ) ( voiceIndexTimesEight + 5 ), ( byte ) adsr );
        dsp.WriteRegister( ( byte ) ( voiceIndexTimesEight + 6 ), LittleEndianBytes.HighByte( checked( ( ushort ) adsr ) ) );
   }
}
