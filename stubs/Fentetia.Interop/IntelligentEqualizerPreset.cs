// Stand-in for the interop assembly of the Fentetia audio driver: only the members that the PCEE
// programs call.
namespace Fentetia.Interop
{
    /// <summary>
    /// The presets of the Intelligent Equalizer.
    /// </summary>
    public enum IntelligentEqualizerPreset
    {
        Balanced,
        Bright,
        Focused,
        Open,
        Rich,
        Warm
    }
}
