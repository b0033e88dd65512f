/*
 * Keeps the live blood animations, ticks them, drops those that report they have finished, and
 * draws the rest. Two kinds can be spawned: CreateBlood uses the constructor texture, and
 * CreateBlood2 uses tex2 with an extra false argument.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class BloodManager
    {
        Texture2D tex;
        /// <summary>
        /// Holds null until SetTex2 is called, and CreateBlood2 passes whatever it holds.
        /// </summary>
        Texture2D tex2;
        List<BloodAni> blood = new List<BloodAni>();

        public BloodManager(Texture2D tex)
        {
            this.tex = tex;
        }

        public void SetTex2(Texture2D tex2)
        {
            this.tex2 = tex2;
        }

        public void Update(Vector2 playerMoveVel)
        {
            for (int b = 0; b < blood.Count; b++)
            {
                // Update returning true removes the animation. The b-- step keeps the loop from
                // skipping the element that shifts into slot b; for example, removing item 2 of 5
                // moves item 3 into index 2, which is checked next.
                if (blood[b].Update(playerMoveVel))
                {
                    blood.RemoveAt(b);
                    b--;
                }
            }
        }
        public void CreateBlood(Vector2 centerPos)
        {
            blood.Add(new BloodAni(tex,centerPos));
        }

        public void CreateBlood2(Vector2 centerPos)
        {
            blood.Add(new BloodAni(tex2,centerPos,false));
        }

        public void Reset()
        {
            blood.Clear();
        }

        public void Draw(SpriteBatch sb)
        {
            for (int b = 0; b < blood.Count; b++) blood[b].Draw(sb);
        }
    }
}
