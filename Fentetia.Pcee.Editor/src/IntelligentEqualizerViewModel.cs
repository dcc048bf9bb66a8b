using System;
using System.Collections.Generic;
using Fentetia.Interop;

namespace Fentetia.Pcee.Editor
{
    /// <summary>Represents the Intelligent Equalizer control: a preset and whether it is on.</summary>
    public class IntelligentEqualizerViewModel : TechnologyViewModel<IntelligentEqualizerPreset>
    {
        /// <summary>Initializes a new instance of the <see cref="IntelligentEqualizerViewModel" /> class at the device's values.</summary>
        /// <param name="getValue">Reads the preset from the device.</param>
        /// <param name="setValue">Writes the preset to the device.</param>
        /// <param name="getIsEnabled">Reads from the device whether the equalizer is on.</param>
        /// <param name="setIsEnabled">Turns the equalizer on or off on the device.</param>
        public IntelligentEqualizerViewModel(
            Func<IntelligentEqualizerPreset> getValue,
            Action<IntelligentEqualizerPreset> setValue,
            Func<bool> getIsEnabled,
            Action<bool> setIsEnabled)
            : base(getValue, setValue, getIsEnabled, setIsEnabled)
        {
        }

        /// <summary>Gets the presets that the view offers.</summary>
        public IEnumerable<IntelligentEqualizerPreset> Presets
        {
            get { return (IntelligentEqualizerPreset[]) Enum.GetValues(typeof(IntelligentEqualizerPreset)); }
        }
    }
}
