/*
 * Wraps one registry key under HKEY_CURRENT_USER, opened or created in the constructor, with typed
 * write overloads; after Dispose or the finalizer has closed the key, every write does nothing.
 */
using Microsoft.Win32;
using System.Globalization;

namespace EarthGeodataImporter
{
    internal class EeRegistryFiler : System.IDisposable
    {
        private bool disposed = false;
        private RegistryKey mRegKey;

        public EeRegistryFiler(string keyName)
        {
            mRegKey = Registry.CurrentUser.CreateSubKey(keyName);
        }

        ~EeRegistryFiler()
        {
            Dispose();
        }

        #region IDisposable member functions

        public void Dispose()
        {
            if (!disposed)
            {
                // Close the resources
                mRegKey?.Close();
                mRegKey = null;

                // The flag makes a second Dispose call, such as one from the finalizer, do
                // nothing.
                disposed = true;
            }
        }
        #endregion

        #region registry write wrappers

        public void Write(string name, bool value)
        {
            mRegKey?.SetValue(name, value, RegistryValueKind.DWord);
        }

        public void Write(string name, int value)
        {
            mRegKey?.SetValue(name, value, RegistryValueKind.DWord);
        }

        public void Write(string name, double value)
        {
            // Doubles are stored as text with 15 fixed decimals in the invariant culture, so 1.5
            // becomes 1.500000000000000 whatever the user's locale.
            string cultureFreeString = value.ToString("0.000000000000000", System.Globalization.CultureInfo.InvariantCulture);
            mRegKey?.SetValue(name, cultureFreeString, RegistryValueKind.String);
        }

        public void Write(string name, string value)
        {
            mRegKey?.SetValue(name, value, RegistryValueKind.String);
        }

        #endregion
    }
}
