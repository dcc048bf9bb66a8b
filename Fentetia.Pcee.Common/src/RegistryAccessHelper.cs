/*
 * Reads one application setting from a fixed subkey of the local machine hive, where each value
 * name is the given key prefixed with a fixed identifier and a comma. A missing subkey or value,
 * or denied access, yields defaultValue.
 */
using Microsoft.Win32;
using System;
using System.Globalization;

namespace Fentetia.Pcee.Common
{
    public static class RegistryAccessHelper
    {
        public static TValue GetAppKeyValue<TValue>(string key, TValue defaultValue)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            try
            {
                using (var appKeysKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Fentetia\PCEE4\AppKeys"))
                {
                    if (appKeysKey == null)
                    {
                        return defaultValue;
                    }

                    var extendedKey = string.Format(
                        CultureInfo.InvariantCulture,
                        "{{DD0DF94B-53A2-4a92-854E-91F42E28FD7B}},{0}",
                        key);

                    // A stored value of another type makes the cast throw InvalidCastException,
                    // which is not caught here.
                    return (TValue) appKeysKey.GetValue(extendedKey, defaultValue);
                }
            }
            catch (System.Security.SecurityException)
            {
                return defaultValue;
            }
            catch (UnauthorizedAccessException)
            {
                return defaultValue;
            }
        }
    }
}
