/*
 * Names the known kinds of processing object and gives most of them a readable label through a
 * Description attribute. Every member is assigned -1, so all members share one underlying value.
 * Comparing, casting or storing the number cannot tell them apart, and ToString or Enum.GetName on
 * that value may return any one of the names.
 */
using System.ComponentModel;

namespace Foundation.Interfaces
{
    public enum KnownProcessingObjectTypes
    {
        [Description("Crossover Mono")]
        CrossoverMono = -1,

        /// <summary>
        /// Because the value -1 is the same for every member, the Description text and the member
        /// name are the only things that separate these entries.
        /// </summary>
        [Description ("Crossover Stereo")]
        CrossoverStereo = -1,
        [Description ("High Pass Filter")]
        HighPassFilter = -1,
        [Description ("Low Pass Filter")]
        LowPassFilter = -1,
        [Description ("Phase Filter")]
        PhaseFilter = -1,

        [Description ("Input Card")]
        InputCard = -1,
        [Description ("Output Card")]
        OutputCard = -1,

        [Description ("Ambient Noise Compensator Gap")]
        AmbientNoiseCompensatorGap = -1,
        [Description ("Ambient Noise Compensator Non-Gap")]
        AmbientNoiseCompensatorNonGap = -1,
        [Description ("Compressor Mono")]
        CompressorMono = -1,
        [Description ("Compressor Stereo")]
        CompressorStereo = -1,
        [Description ("Ducker Mono")]
        DuckerMono = -1,
        [Description ("Ducker Stereo")]
        DuckerStereo = -1,
        [Description ("Expander Mono")]
        ExpanderMono= -1,
        [Description ("Expander Stereo")]
        ExpanderStereo = -1,
        [Description ("Gate Mono")]
        GateMono = -1,
        [Description ("Gate Stereo")]
        GateStereo = -1,
        /// <summary>
        /// Leveler, Limiter and Mixer have no Description attribute, so code that reads that
        /// attribute finds none for them and has only the member name.
        /// </summary>
        Leveler = -1,
        Limiter = -1,

        [Description("Graphic EQ Mono")]
        GraphicEQMono = -1,
        [Description("Graphic EQ N-Input")]
        GraphicEQNInput = -1,
        [Description("Paramentric EQ Mono")]
        ParametricEQMono = -1,
        [Description("Parametric EQ N-Input")]
        ParametricEQNInput = -1,

        [Description("Automixer Gain Sharing")]
        AutomixerGainSharing = -1,
        [Description("Automixer Gated")]
        AutomixerGated = -1,

        [Description("Gain Mono")]
        GainMono = -1,
        [Description("Gain N-Input")]
        GainNInput = -1,
        [Description("Gain Timed")]
        GainTimed = -1,
        Mixer = -1,

        [Description("Room Combine")]
        RoomCombine = -1,
        [Description("Audio Coupler")]
        AudioCoupler = -1,
    }
}
