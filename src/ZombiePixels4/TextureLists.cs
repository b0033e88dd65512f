/*
 * Keeps a reference to the array of extra player textures so it can be passed around as one
 * object; the array is stored, not copied, and the public field can be replaced.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using EasyStorage;
using System.IO.IsolatedStorage;

namespace ZombiePixels4
{
    class TextureLists
    {
        public Texture2D[] extraPlayerTexs;

        public TextureLists(Texture2D[] extraPlayerTexs)
        {
            this.extraPlayerTexs = extraPlayerTexs;
        }
    }
}
