/*
 * Looks up an image in the embedded resources by name, ignoring case, and returns null when the
 * name is missing or the resource is not an image.
 */
using PT_GUI.Properties;
using System.Drawing;

namespace PT_GUI
{
    public static class ImageContainer
    {
        /// <summary>
        /// Gets an image from the image storage (resx file)
        /// </summary>
        /// <param name="name">name of the image (IMPORTANT NOTE:  Case is ignored)</param>
        /// <returns>If name is not found, then returns <b>null</b></returns>
        public static Image Get(string name)
        {
            // IgnoreCase is a setting on the shared resource manager, so it is saved here and
            // restored after the lookup.
            bool state = Resources.ResourceManager.IgnoreCase;
            Resources.ResourceManager.IgnoreCase = true;

            Image res = Resources.ResourceManager.GetObject(name) as Image;

            Resources.ResourceManager.IgnoreCase = state;

            return res;
        }
    }
}
