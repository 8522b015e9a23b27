/*
 * Holds application-wide settings as static fields: paths built from an install directory,
 * gradient and drawing defaults, and a shared lock object. The install directory is read from the
 * registry once, when the type is first used, and most path fields are built from it by string
 * concatenation. getGradientDirection turns the textual gradient setting into the drawing
 * library's LinearGradientMode value.
 */
using System;
using Microsoft.Win32;

namespace Lanviro
{
    public class LanviroSetup
    {
        public static String SoftwareTitle = "VelsaZa";
        public static String Version = "VelsaZa 1";
        /// <summary>
        /// Static initializers run in declaration order, so this key must stay above ExeDir; if it
        /// were declared below, GetExeDir would read it while it is still null.
        /// </summary>
        public static String regKey = "Software\\Lanviro\\FlashJukebox";
        /// <summary>
        /// Computed once at type initialization, and the path fields below take its value at that
        /// moment, so assigning ExeDir later does not update them.
        /// </summary>
        public static String ExeDir = GetExeDir();
        public static String ReleaseFile = ExeDir + "\\ReleaseHistory.txt";
        public static String BrushDir = ExeDir + "\\brushes";
        public static String FlashDir = ExeDir + "\\flash";
        public static String SetupFileName = ExeDir + "\\setup.cnf";
        public static String LanguageFileName = ExeDir + "\\ptb_language.txt";
        public static String ReleaseNoteFileName = ExeDir + "\\release_note.txt";
        public static String LastSaveDir = ExeDir;
        public static String LastOpenDir = ExeDir;
        public static String LastWorkedFile = null;
        public static Object monitorObj = new Object();//for monitor so that avoid more than 1 thread entering critical section
        public static String gradientDirection = "Horizontal";//Horizontal,Vertical,ForwardDiagnal,BackDiagnal
        public static String gradientMode = "Single";
        public static int gradientRange = 500;
        public static bool useGradient = false;
        public static int roundRectangleFactor = 10;
        public static int enlargeHeight = 250;
        public static String lastFlashPath = ExeDir + "\\flash";
        public static String FlashDefaultPlayListFile = ExeDir + "\\flash" + "\\defaultPlayList.xml";
        /// <summary>
        /// Starts as the default playlist path but is a separate field, so it can be reassigned
        /// without changing FlashDefaultPlayListFile.
        /// </summary>
        public static String FlashCurPlayListFile = FlashDefaultPlayListFile;

        public static int DefaultResolution = 96;
        public static int DefaultWidth = 800;
        public static int DefaultHeight = 600;
       
        public static String GetExeDir()
        {
            try
            {
                // A missing key makes OpenSubKey return null, and the resulting exception falls
                // through to the machine-wide key. A non-string value also falls through, via the
                // failed cast, and so does an existing key with no default value.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regKey, false))
                {
                    return (String)key.GetValue("") ?? throw new System.Exception("No default value");
                }
            }
            catch (System.Exception)
            {
                try
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(regKey, false))
                    {
                        return (String)key.GetValue("") ?? throw new System.Exception("No default value");
                    }
                }
                catch (System.Exception)
                {
                    // Last resort when neither registry hive yields a string: the process's
                    // current working directory, which depends on how the program was started.
                    return System.Environment.CurrentDirectory;
                }
            }
        }

        /// <summary>
        /// Compares gradientDirection case-sensitively against three names. Any other value,
        /// including "BackDiagnal" or a misspelling, yields BackwardDiagonal. A null value throws,
        /// because Equals is called on it.
        /// </summary>
        public static System.Drawing.Drawing2D.LinearGradientMode getGradientDirection()
        {
            if (gradientDirection.Equals("Horizontal"))
            {
                return System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            }
            else if (gradientDirection.Equals("Vertical"))
            {
                return System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            }
            else if (gradientDirection.Equals("ForwardDiagnal"))
            {
                return System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            }
            else
            {
                return System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            }
        }

    }
}
