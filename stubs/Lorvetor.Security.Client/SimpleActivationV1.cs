// Stand-in for the Lorvetor.Security.Client licence client, which cannot be had.
// It reads a stored activation code from the registry, but its licence server
// always refuses: RegisterSysAsync returns a task faulted with InvalidActivationCodeException.
using System;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace Lorvetor.Security.Client
{
    public class SimpleActivationV1
    {
        /// <summary>
        /// Reads HKEY_CURRENT_USER\Software\{subKey}, value "ActivationCode".
        /// Returns true and the code when the value parses as a Guid; otherwise false and null.
        /// </summary>
        public static bool TryGetCodeFromRegistry(string subKey, out Guid? code)
        {
            code = null;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + subKey))
                {
                    if (key == null)
                    {
                        return false;
                    }

                    object value = key.GetValue("ActivationCode");
                    if (value != null && Guid.TryParse(value.ToString(), out Guid parsed))
                    {
                        code = parsed;
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                code = null;
            }
            return false;
        }

        /// <summary>
        /// Always refuses: the returned task is faulted with InvalidActivationCodeException.
        /// </summary>
        public Task<(DateTime ExpiryDate, int Level)> RegisterSysAsync(string subKey, string code, string prefix, string serialNo)
        {
            return Task.FromException<(DateTime ExpiryDate, int Level)>(
                new InvalidActivationCodeException("The activation code was refused by the licence server."));
        }
    }
}
