/*
 * Copies embedded resources that match the process bitness into a folder, and holds registry
 * helpers that read the first processor's identifier. RestoreFiles checks each manifest resource
 * name and passes each match to CopyResource, which writes it to disk. HKLM_OpenKey feeds
 * GetValue, so a missing key or value simply yields false.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace I3000SDK
{
    public sealed class SDK
    {
        public SDK()
        {

        }

        public static void RestoreFiles()
        {
            // Uses the process working directory at call time.
            RestoreFiles(Directory.GetCurrentDirectory()); 
        }

        public static void RestoreFiles(string folder)
        {
            // Any exception ends the loop, so later resources are not written and the caller sees
            // no error.
            try
            {              
                bool is64bit = Environment.Is64BitProcess;             
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                string[] list = asm.GetManifestResourceNames();

                foreach (string resourceName in list)
                {
                    // Only one of the two checks can pass for a given process, so each matching
                    // resource is copied at most once.
                    if (is64bit && resourceName.Contains("64bit"))
                    {
                        CopyResource(asm, resourceName, folder);
                    }

                    if (is64bit == false && resourceName.Contains("32bit"))
                    {
                        CopyResource(asm, resourceName, folder);
                    }
                }          
            }
            catch (Exception)
            {

            }
        }

        private static void CopyResource(System.Reflection.Assembly asm, string resourceName, string folder)
        {        
            using (Stream input = asm.GetManifestResourceStream(resourceName))
            {              
                // For "A.B.64bit.driver.dll" the last two parts give "driver.dll". File.Create
                // overwrites an existing file of that name.
                var part = resourceName.Split( '.');                
                
                using (Stream output = File.Create(folder + @"\" + part[part.Length - 2] + "." + part[part.Length - 1]))
                {
                    byte[] buf = new byte[input.Length];
                    input.Read(buf, 0, buf.Length);
                    output.Write(buf, 0, buf.Length);
                }
            }
        }

        private static bool Is64BitReg()
        {
            bool result = false;

            using (RegistryKey key = HKLM_OpenKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0", false))
            {
                if (GetValue(key, "Identifier", out object value, out RegistryValueKind valueType) &&
                    valueType == RegistryValueKind.String)
                {
                    if (value is String id)
                    {
                        // Any processor identifier without "86" counts as 64-bit, so an identifier
                        // that contains it, or a missing key or non-string value, counts as 32-bit.
                        result = id.Contains("86") == false;
                    }
                }
            }

            return result;
        }

        private static RegistryKey HKLM_OpenKey(string key, bool writable)
        {
            // Leading and trailing backslashes are removed, so "\X\Y\" becomes "X\Y".
            key = key.Trim('\\');
            // A writable request creates the key if it is missing, while a read-only open returns
            // null, which GetValue handles.
            return writable ? Registry.LocalMachine.CreateSubKey(key) : Registry.LocalMachine.OpenSubKey(key);
        }

        private static bool GetValue(RegistryKey key, string name, out object value, out RegistryValueKind type)
        {
            type = RegistryValueKind.Unknown;
            value = null;

            // Returns false with value null and type Unknown, so callers need no null check of
            // their own.
            if (key == null)
                return false;

            value = key.GetValue(name);

            if (value == null)
                return false;

            type = key.GetValueKind(name);
            return true;
        }

    }
}
