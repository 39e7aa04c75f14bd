// Stand-in for the outside support library HP.ActiveSupportLibrary, which can't be had here.
// It holds only the members the parts call, and keeps its state where the parts read it: the
// product's registry keys (Mono's file-backed registry here).
using Microsoft.Win32;

namespace HP.ActiveSupportLibrary
{
    public partial class ActiveSupportLibrary
    {
        public enum aslApplication
        {
            BackgroundApp,
            healthCheck
        }

        public ActiveSupportLibrary()
        {
        }

        public void setHCFrequency(string value)
        {
            setValue("HPActiveSupport\\BRARONIX", "Frequency", value);
        }

        public void setHCTime(string value)
        {
            setValue("HPActiveSupport\\BRARONIX", "RunTime", value);
        }

        public void setHCAutoDownlaod(bool value)
        {
            setValue("HPActiveSupport\\BRARONIX", "Download", value ? "Yes" : "No");
        }

        // The product's key under HKLM: below Wow6432Node when the product is installed there,
        // the rule every part's set64BitPath() reads by.
        internal static string productKey(string subKey)
        {
            string wow = Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\MellaDor\\HPActiveSupport") != null ? "Wow6432Node\\" : "";
            return "Software\\" + wow + "MellaDor\\" + subKey;
        }

        internal static void setValue(string subKey, string name, string value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(productKey(subKey)))
            {
                key.SetValue(name, value);
                key.Flush();
            }
        }

        internal static string getValue(string subKey, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(productKey(subKey)))
            {
                return key == null ? null : key.GetValue(name) as string;
            }
        }
    }
}
