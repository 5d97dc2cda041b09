/*
 * Lists the files directly inside one directory whose extension matches any entry in a set the
 * caller supplies, ignoring case. It is reached through one shared instance that is created
 * lazily.
 */
using System;
using System.IO;
using System.Linq;

namespace Components.Utilities
{
    public class DirectoryUltlities
    {
        private static DirectoryUltlities _default;
        public static DirectoryUltlities Default {
            get {
                if (_default == null) {
                    _default = new DirectoryUltlities();
                }
                return _default;
            }
        }
        /// <summary>
        /// Geting list file in directory, search by extension files
        /// </summary>
        /// <param name="extensions">
        /// array that contain "filter" exetension
        /// ex: { ".jpg",".png" }
        /// 
        /// </param>
        public FileInfo[] GetFiles(string directory, params string[] extensions) {
            // Only a null array is rejected. Calling with no extensions passes an empty params
            // array, which matches nothing and returns an empty result.
            if (extensions == null) throw new ArgumentNullException("extensions");
            var di = new DirectoryInfo(directory);
            // EnumerateFiles here searches only the top level. Extension includes the leading dot,
            // so "photo.JPG" matches the filter ".jpg" but not "jpg".
            var result = di.EnumerateFiles()
                  .Where(f => extensions.Contains(f.Extension, StringComparer.OrdinalIgnoreCase))
                  .ToArray();
            return result;
        }
    }
}
