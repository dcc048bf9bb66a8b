// Stand-in for the interop assembly of the Fentetia audio driver: only the members that the PCEE
// programs call.
using System;

namespace Fentetia.Interop
{
    /// <summary>
    /// The gateway to the audio driver: the technology values of the active profile.
    /// </summary>
    public interface IFentetiaGateway
    {
        /// <summary>Raised when the Dialog Enhancer value changes.</summary>
        event EventHandler<ValueChangedEventArgs<float>> DialogEnhancerChanged;

        /// <summary>Raised when the Dialog Enhancer is turned on or off.</summary>
        event EventHandler<ValueChangedEventArgs<bool>> IsDialogEnhancerEnabledChanged;

        /// <summary>Raised when the Intelligent Equalizer preset changes.</summary>
        event EventHandler<ValueChangedEventArgs<IntelligentEqualizerPreset>> IntelligentEqualizerChanged;

        /// <summary>Raised when the Intelligent Equalizer is turned on or off.</summary>
        event EventHandler<ValueChangedEventArgs<bool>> IsIntelligentEqualizerEnabledChanged;

        /// <summary>Raised when the Headphones Surround Virtualizer value changes.</summary>
        event EventHandler<ValueChangedEventArgs<float>> HeadphonesSurroundVirtualizerChanged;

        /// <summary>Raised when the Headphones Surround Virtualizer is turned on or off.</summary>
        event EventHandler<ValueChangedEventArgs<bool>> IsHeadphonesSurroundVirtualizerEnabledChanged;

        /// <summary>Gets or sets the identifier of the active profile.</summary>
        int ActiveProfile { get; set; }

        /// <summary>Gets or sets the Dialog Enhancer value.</summary>
        float DialogEnhancer { get; set; }

        /// <summary>Gets or sets whether the Dialog Enhancer is on.</summary>
        bool IsDialogEnhancerEnabled { get; set; }

        /// <summary>Gets or sets the Intelligent Equalizer preset.</summary>
        IntelligentEqualizerPreset IntelligentEqualizer { get; set; }

        /// <summary>Gets or sets whether the Intelligent Equalizer is on.</summary>
        bool IsIntelligentEqualizerEnabled { get; set; }

        /// <summary>Gets or sets the Headphones Surround Virtualizer value.</summary>
        float HeadphonesSurroundVirtualizer { get; set; }

        /// <summary>Gets or sets whether the Headphones Surround Virtualizer is on.</summary>
        bool IsHeadphonesSurroundVirtualizerEnabled { get; set; }

        /// <summary>Gets the technologies that the device supports.</summary>
        MasterEnables GetTechnologyMasterEnables();
    }
}
