// Stand-in for the interop assembly of the Fentetia audio driver: only the members that the PCEE
// programs call.
using System;

namespace Fentetia.Interop
{
    /// <summary>
    /// The technologies that a device supports.
    /// </summary>
    [Flags]
    public enum MasterEnables
    {
        None = 0,
        DialogEnhancer = 1,
        IntellegentEqualizer = 2,
        HeadphonesSurroundVirtualizer = 4
    }
}
