using System.IO;

namespace Cube.User
{
    /// <summary>
    /// Folders of the program: the one its assembly lies in, and the theme and icons folders
    /// shipped beside it. Each path ends in a directory separator.
    /// </summary>
    public class Paths
    {
        public static string GetApplicationPath
        {
            get {
                return Path.GetDirectoryName(typeof(Paths).Assembly.Location) + Path.DirectorySeparatorChar;
            }
        }

        public static string GetThemePath
        {
            get {
                return GetApplicationPath + "Theme" + Path.DirectorySeparatorChar;
            }
        }

        public static string GetIconsPath
        {
            get {
                return GetApplicationPath + "Icons" + Path.DirectorySeparatorChar;
            }
        }
    }
}
