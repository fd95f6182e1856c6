/*
 * Reads and writes per-user preferences in the Windows registry, each with a fallback default. The
 * static GetRegistry helpers take a full key path and return the default when nothing is stored.
 * The nested RegStore subclasses wrap one value name under a key relative to HKEY_CURRENT_USER.
 * Their setters store only values that differ from the default and delete the value otherwise, so
 * an unset preference and a default one read the same.
 */
using System;
using Microsoft.Win32;

namespace Catwalk
{
    public class AppPref
    {
        public static string GetRegistryString(string regKey, string regVal, string def)
        {
            string val;
            // Registry.GetValue returns def when the value name is absent, but null when the key
            // itself does not exist, hence the check below.
            val = (string)Microsoft.Win32.Registry.GetValue(regKey, regVal, def);
            if (val == null)
            {
                val = def;
            }
            return val;
        }

        public static int GetRegistryInt(string Key, string Val, int def)
        {
            try
            {
                // A missing key makes GetValue return null, and unboxing null to int throws
                // NullReferenceException, which is caught to yield def.
                return (int)Microsoft.Win32.Registry.GetValue(Key, Val, def);
            }
            catch (NullReferenceException)
            {
                return def;
            }
        }

        public static bool GetRegistryBool(string Key, string Val, bool def)
        {
            int setting;
            // The bool default travels as 1 or 0, and any nonzero stored number reads as true, so
            // 2 gives true.
            setting = GetRegistryInt(Key, Val, def?1:0);

            if (setting == 0)
                return false;

            return true;
        }


        public abstract class RegStore<T>
        {
            protected string regKey;
            protected string regValueName;
            protected T defValue;
            
            public RegStore(string aKey, string aValueName, T def)
            {
                regKey = aKey;
                regValueName = aValueName;
                defValue = def;
            }

            public abstract T StoredValue
            {
                get;
                set;
            }

            public string KeyName {
                get {
                    // The static GetValue and SetValue need a full path with a root name, while
                    // RestoreDefault opens regKey relative to CurrentUser, so both reach the same
                    // key.
                    return "HKEY_CURRENT_USER\\"+this.regKey;
                }
            }

            public void RestoreDefault() {
                // OpenSubKey yields null for a missing key, and DeleteValue with false does not
                // throw for an absent value, so restoring an already-default preference does
                // nothing.
                using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(regKey, true))
                {
                    if (Key != null)
                    {
                        Key.DeleteValue(regValueName, false);
                    }
                }
            }
        }

        public class Int : RegStore<int>
        {
            public Int(string aKey, string aValueName, int def) : base(aKey, aValueName, def)
            {
            }

            public override int StoredValue
            {
                get
                {
                    return GetRegistryInt(KeyName, regValueName, defValue);
                }
                set
                {
                    // Writing the default removes the value: with def 5, writing 5 deletes it and
                    // the next read still returns 5.
                    if (value != defValue)
                    {
                        Microsoft.Win32.Registry.SetValue(KeyName, regValueName, value);
                    }
                    else {
                        RestoreDefault();
                    }
                }
            }
        }

        public class String : RegStore<string>
        {
            public String(string aKey, string aValueName, string def) : base(aKey, aValueName, def)
            {
            }

            public override string StoredValue
            {
                get
                {
                    return GetRegistryString(KeyName, regValueName, defValue);
                }
                set
                {
                    if (value != defValue)
                    {
                        Microsoft.Win32.Registry.SetValue(KeyName, regValueName, value);
                    }
                    else {
                        RestoreDefault();
                    }
                }
            }
        }

        public class Bool : RegStore<bool>
        {
            public Bool(string aKey, string aValueName, bool def) : base(aKey, aValueName, def)
            {
            }

            public override bool StoredValue
            {
                get
                {
                    return Catwalk.AppPref.GetRegistryBool(KeyName, regValueName, defValue);
                }
                set
                {
                    if (value != defValue)
                    {
                        // Stored as 1 or 0 so GetRegistryBool can read it back through
                        // GetRegistryInt.
                        Microsoft.Win32.Registry.SetValue(KeyName, regValueName, value?1:0);
                    }
                    else {
                        RestoreDefault();
                    }
                }
            }
        }
    }
}
