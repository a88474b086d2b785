/*
 * Remembers the last working folder in a Nini INI file under the user's profile, as the key
 * lastWorkingDir in the section with an empty name. Each read and each write opens the file fresh;
 * the setter doubles each backslash and the getter drops the first of each pair. The getter turns
 * any failure into an empty result; the setter lets errors from opening or saving reach its caller.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CoreLib;
using Nini.Config;

namespace SelsaRio.Config
{
    public class Startup
    {
        public static string LastConfigFile {
            get {
                try {
                    string filename = GetPropertiesFilename( );
                    IConfigSource source = new IniConfigSource( filename );
                    string s = source.Configs[ "" ].Get( "lastWorkingDir" );

                    StringBuilder sb = new StringBuilder( );
                    // For example, a stored value with two backslashes between C: and dir comes
                    // back with one, because the first is skipped and the second is appended as an
                    // ordinary character.
                    for (int i = 0; i < s.Length; ++i ) {
                        if (s[i] == '\\') {
                            ++i;
                        }
                        sb.Append( s[i] );
                    }
                    return sb.ToString( );
                } catch( System.Exception ) {
                    // Can just return nothing without complaining - all this does is fill in a default into the file dialog box
                    return "";
                }
            }
            set {
                string unformattedName = value;
                StringBuilder sb = new StringBuilder( );
                for (int i = 0; i < unformattedName.Length; ++i ) {
                    if (unformattedName[i] == '\\') {
                        sb.Append( '\\' );
                    }
                    sb.Append( unformattedName[i] );
                }

                string filename = GetPropertiesFilename( );
                IConfigSource source = new IniConfigSource( filename );
                source.Configs[ "" ].Set( "lastWorkingDir", sb );
                // Save writes the loaded source, with the changed key, back to the file it was
                // read from.
                source.Save( );
            }
        }

        private static string GetPropertiesFilename() {
            string appDataFolder = "";

            // Get the application data directory location
            string AppDataDir = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );

            // Now strip it back down to where we want to go
            int backslash = AppDataDir.IndexOf( '\\' );
            if (-1 != backslash) {
                // The location should be C:\users\<username>\AppData\Roaming (and only the bit before Roaming)
                backslash = AppDataDir.IndexOf( '\\', backslash + 1 );
                if (-1 != backslash) {
                    // That should be <username>, move on to Appdata
                    backslash = AppDataDir.IndexOf( '\\', backslash + 1 );
                    if (-1 != backslash) {
                        // From here we can just strip back to the first slash to get C:\users\<username> which we can add the bits about appdata, local, etc. to
                        appDataFolder = AppDataDir.Substring( 0, backslash );
                        appDataFolder += @"\Zenrolio\powertool\application.properties";
                    }
                }
            }

            return appDataFolder;
        }
    }
}
