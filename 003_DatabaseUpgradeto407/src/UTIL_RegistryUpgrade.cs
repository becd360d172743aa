/*
 * Reads and writes values under the application's HKEY_LOCAL_MACHINE subkey from
 * APP_Config.ApplicationRegistrySubKey: the install path, the version string and its numeric form,
 * and any named value. Reads open the key read-only and return an empty string when the key or the
 * value is missing. The writer returns false only when an exception is thrown; when the key is
 * absent, it writes nothing and still returns true.
 */
using System;
using System.Data;
using Npgsql;


namespace Database_Upgrade_to_4_0_7
{
     public class UTIL_RegistryUpgrade : UTIL_BASE
     {
          public UTIL_RegistryUpgrade()
          {
          }
          /// <summary>
          /// Returns the stored value's ToString(), so a non-string value comes back in its text
          /// form.
          /// </summary>
          public static String GetInstallPath()
          {
               string result = string.Empty;

               Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( APP_Config.ApplicationRegistrySubKey, false );
               if ( regKey != null && regKey.GetValue( APP_Config.RegValueName_InstallPath ) != null )
               {
                    result = regKey.GetValue( APP_Config.RegValueName_InstallPath ).ToString();
               }

               return result;
          }

          public static string GetRegistryVersion()
          {
               string result = string.Empty;

               Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( APP_Config.ApplicationRegistrySubKey, false );
               if ( regKey != null )
               {
                    if ( regKey.GetValue( APP_Config.RegValueName_Version ) != null )
                    {
                         result = regKey.GetValue( APP_Config.RegValueName_Version ).ToString();
                    }
               }

               return result;
          }

          /// <summary>
          /// A missing key or value passes an empty string on to VersionStringToInteger, so the
          /// result then depends on how that method handles empty input.
          /// </summary>
          public static int GetRegistryVersionNum()
          {
               return UTIL_System.VersionStringToInteger( UTIL_RegistryUpgrade.GetRegistryVersion() );
          }

          /// <summary>
          /// Opening the key writable can throw when write access to HKEY_LOCAL_MACHINE is refused;
          /// any exception from the open or the write is caught and turned into false.
          /// </summary>
          public static bool SetApplicationRegistry( String registryValueName, String value )
          {
               bool flag = true;

               try
               {
                    Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( APP_Config.ApplicationRegistrySubKey, true );
                    if ( regKey != null )
                    {
                         regKey.SetValue( registryValueName, value );
                    }
               }
               catch
               {
                    flag = false;
               }

               return flag;
          }
     }
}
