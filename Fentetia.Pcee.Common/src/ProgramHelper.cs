using System.Globalization;
using Fentetia.Interop;
using Fentetia.Pcee.Common.Properties;

namespace Fentetia.Pcee.Common
{
    /// <summary>
    /// Start-up steps shared by the PCEE programs.
    /// </summary>
    public static class ProgramHelper
    {
        /// <summary>
        /// Looks up the resources in the user's UI culture; call it before BrandingConstants is first read.
        /// </summary>
        public static void InitializeCultures()
        {
            Resources.Culture = CultureInfo.CurrentUICulture;
        }

        /// <summary>
        /// Takes the device out of demo mode.
        /// </summary>
        public static void ForceRevertFromDemoMode()
        {
            new FentetiaGateway().IsDemoMode = false;
        }
    }
}
