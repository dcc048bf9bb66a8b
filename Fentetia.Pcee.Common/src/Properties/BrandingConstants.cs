/*
 * Supplies branding names and logo paths: the names are compile-time constants, while the demo
 * name and trademark text are read from string resources when the class is first used.
 */
namespace Fentetia.Pcee.Common.Properties
{
    public static class BrandingConstants
    {
        public const string DaaProductName = "Fentetia Advanced Audio";
        public const string DhtProductName = "Fentetia Home Theater";
        public const string ProductName = "Fentetia Home Theater";

        public static string DemoProductName = Resources.IDS_DHT_DEMO;
        public static string TrademarkCopyright = Resources.IDS_DHT_TRADEMARK_COPYRIGHT;
        /// <summary>
        /// Pack URIs to image resources.
        /// </summary>
        public static string SkuLogoOn = @"/pcee4c;component/Resources/Logos/DHT_On.png";
        public static string SkuLogoOff = @"/pcee4c;component/Resources/Logos/DHT_Off.png";
        public static string SkuLogoSelector = @"/pcee4c;component/Resources/Logos/DHT_Selector.png";
    }
}
