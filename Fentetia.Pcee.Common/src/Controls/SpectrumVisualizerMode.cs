namespace Fentetia.Pcee.Common.Controls
{
    /// <summary>
    /// Indicates supported Visualizer modes.
    /// </summary>
    public enum SpectrumVisualizerMode
    {
        /// <summary>
        /// VU Meter visualization data. 
        /// </summary>
        Compacted = 0,

        /// <summary>
        /// FFT visualization data.
        /// </summary>
        Normal = 1
    }
}
