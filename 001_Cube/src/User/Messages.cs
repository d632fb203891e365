using System.Collections.Generic;
using System.IO;

namespace Cube.User
{
    /// <summary>
    /// The texts of the RES codes, read from Languages/[language].txt (code=text lines) in the
    /// application folder.
    /// </summary>
    public class Messages
    {
        private static Dictionary<string, string> messages = new Dictionary<string, string>();

        public static void SetLanguage(string language)
        {
            messages.Clear();
            foreach (string line in File.ReadAllLines(Paths.GetApplicationPath + "Languages" + Path.DirectorySeparatorChar + language + ".txt")) {
                int separator = line.IndexOf('=');
                if (separator > 0) {
                    messages[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }
        }

        /// <summary>
        /// Returns the text of code, or the code itself when no language holds it.
        /// </summary>
        public static string GetMessage(string code)
        {
            string text;
            if (messages.TryGetValue(code, out text)) {
                return text;
            }

            return code;
        }
    }
}
