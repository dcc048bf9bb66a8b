// Stand-in for the Fentetia audio driver's gateway, a device that is not on this machine: it keeps
// the technology values in memory, one set per profile, and raises the change events itself.
using System;
using System.Collections.Generic;

namespace Fentetia.Interop
{
    /// <summary>
    /// The gateway to the audio driver.
    /// </summary>
    public class FentetiaGateway : IFentetiaGateway
    {
        /// <summary>
        /// Profile identifiers are 0..8: Movie, Music, Game and the custom profiles.
        /// </summary>
        private const int ProfileCount = 9;

        private readonly MasterEnables masterEnables;
        private readonly float[] dialogEnhancer = new float[ProfileCount];
        private readonly bool[] isDialogEnhancerEnabled = new bool[ProfileCount];
        private readonly IntelligentEqualizerPreset[] intelligentEqualizer = new IntelligentEqualizerPreset[ProfileCount];
        private readonly bool[] isIntelligentEqualizerEnabled = new bool[ProfileCount];
        private readonly float[] headphonesSurroundVirtualizer = new float[ProfileCount];
        private readonly bool[] isHeadphonesSurroundVirtualizerEnabled = new bool[ProfileCount];

        /// <summary>
        /// Initializes a gateway to a device that supports every technology.
        /// </summary>
        public FentetiaGateway()
            : this(MasterEnables.DialogEnhancer | MasterEnables.IntellegentEqualizer | MasterEnables.HeadphonesSurroundVirtualizer)
        {
        }

        /// <summary>
        /// Initializes a gateway to a device that supports the given technologies.
        /// </summary>
        public FentetiaGateway(MasterEnables masterEnables)
        {
            this.masterEnables = masterEnables;
        }

        public event EventHandler<ValueChangedEventArgs<float>> DialogEnhancerChanged;
        public event EventHandler<ValueChangedEventArgs<bool>> IsDialogEnhancerEnabledChanged;
        public event EventHandler<ValueChangedEventArgs<IntelligentEqualizerPreset>> IntelligentEqualizerChanged;
        public event EventHandler<ValueChangedEventArgs<bool>> IsIntelligentEqualizerEnabledChanged;
        public event EventHandler<ValueChangedEventArgs<float>> HeadphonesSurroundVirtualizerChanged;
        public event EventHandler<ValueChangedEventArgs<bool>> IsHeadphonesSurroundVirtualizerEnabledChanged;

        /// <summary>Gets or sets whether the device runs in demo mode.</summary>
        public bool IsDemoMode { get; set; }

        /// <summary>Gets or sets the identifier of the active profile; the values below are its own.</summary>
        public int ActiveProfile { get; set; }

        public float DialogEnhancer
        {
            get { return dialogEnhancer[ActiveProfile]; }
            set { Set(dialogEnhancer, value, DialogEnhancerChanged); }
        }

        public bool IsDialogEnhancerEnabled
        {
            get { return isDialogEnhancerEnabled[ActiveProfile]; }
            set { Set(isDialogEnhancerEnabled, value, IsDialogEnhancerEnabledChanged); }
        }

        public IntelligentEqualizerPreset IntelligentEqualizer
        {
            get { return intelligentEqualizer[ActiveProfile]; }
            set { Set(intelligentEqualizer, value, IntelligentEqualizerChanged); }
        }

        public bool IsIntelligentEqualizerEnabled
        {
            get { return isIntelligentEqualizerEnabled[ActiveProfile]; }
            set { Set(isIntelligentEqualizerEnabled, value, IsIntelligentEqualizerEnabledChanged); }
        }

        public float HeadphonesSurroundVirtualizer
        {
            get { return headphonesSurroundVirtualizer[ActiveProfile]; }
            set { Set(headphonesSurroundVirtualizer, value, HeadphonesSurroundVirtualizerChanged); }
        }

        public bool IsHeadphonesSurroundVirtualizerEnabled
        {
            get { return isHeadphonesSurroundVirtualizerEnabled[ActiveProfile]; }
            set { Set(isHeadphonesSurroundVirtualizerEnabled, value, IsHeadphonesSurroundVirtualizerEnabledChanged); }
        }

        public MasterEnables GetTechnologyMasterEnables()
        {
            return masterEnables;
        }

        /// <summary>
        /// Stores a value of the active profile and raises its event when it changed.
        /// </summary>
        private void Set<T>(T[] values, T value, EventHandler<ValueChangedEventArgs<T>> changed)
        {
            if (!EqualityComparer<T>.Default.Equals(values[ActiveProfile], value))
            {
                values[ActiveProfile] = value;
                if (changed != null)
                {
                    changed(this, new ValueChangedEventArgs<T>(value));
                }
            }
        }
    }
}
