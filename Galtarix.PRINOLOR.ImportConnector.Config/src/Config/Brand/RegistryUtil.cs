/*
 * Reads and writes named values under one registry path below HKEY_LOCAL_MACHINE, which the
 * constructor fixes for every call. The read methods fall back to a given default when the key or
 * the value is missing, and the write method creates the key first if it is not there.
 */
using System;
using Microsoft.Win32;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand
{
    class RegistryUtil
    {
        private string _registryPath;

        public RegistryUtil(String registryPath)
        {
            this._registryPath = registryPath;
        }


        /// <summary>
        /// Returns strDefault when the key cannot be opened, and GetValue returns it when the name
        /// is absent; a stored value that is not a string makes the cast throw.
        /// </summary>
        internal string ReadRegValue(string strName, string strDefault)
        {
            string sKey = null;

            using (RegistryKey XPkey = Registry.LocalMachine.OpenSubKey(_registryPath))
                if (XPkey != null)
                    sKey = ((string)(XPkey.GetValue(strName, strDefault)));

            return (sKey != null) ? (sKey) : (strDefault);
        }


        /// <summary>
        /// Unboxes the raw value, so only a value stored as a 32-bit integer or the int default
        /// passes the cast; any other stored type throws.
        /// </summary>
        internal int ReadRegValueInt(string strName, int iDefault)
        {
            return (int)ReadRegValueObject(strName, iDefault);
        }


        private object ReadRegValueObject(string strName, object oDefault)
        {
            object oKey = null;

            using (RegistryKey XPkey = Registry.LocalMachine.OpenSubKey(_registryPath))
                if (XPkey != null)
                    oKey = XPkey.GetValue(strName, oDefault);

            return (oKey != null) ? (oKey) : (oDefault);
        }


        /// <summary>
        /// Opens the key for writing, or creates it when it is absent; any exception, such as
        /// missing write access, is caught and dropped, so the caller never learns that a write
        /// failed.
        /// </summary>
        internal void SetRegValue(string strName, object oValue)
        {
            try
            {
                RegistryKey XPkey = Registry.LocalMachine.OpenSubKey(_registryPath, true);
                if (XPkey == null)
                    XPkey = Registry.LocalMachine.CreateSubKey(_registryPath);
                if (null != XPkey)
                {
                    XPkey.SetValue(strName, oValue);
                    XPkey.Close();
                }
            }
            catch (System.Exception)
            { }
        }
    }
}
