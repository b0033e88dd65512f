/*
 * Sets up the open-range map as map number 1. Initialize fills the drawing data and the spawn
 * areas through members inherited from Map. The rectangle lists are paired by index with their
 * position lists, so entries must be added in matching order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    public class OpenRange : Map
    {
        public OpenRange(Texture2D mapTex)
            : base(mapTex)
        {
            mapNum = 1;
        }

        public override void Initialize()
        {
            //For Drawing
            rects.Add(new Rectangle(0, 0, 1150, 25));           //Fence top
            rects.Add(new Rectangle(0, 0, 1150, 25));           //Fence bot
            rects.Add(new Rectangle(0, 0, 25, 800));           //Fence l
            rects.Add(new Rectangle(0, 0, 25, 800));           //Fence r

            //Location of Drawing
            rectPos.Add(new Vector2(250, 125));      //Fence top
            rectPos.Add(new Vector2(250, 900));      //Fence bot
            rectPos.Add(new Vector2(275, 100));      //Fence l
            rectPos.Add(new Vector2(1400, 100));      //Fence r

            //Spawn points
            spawnPoints = new Rectangle[4];
            spawnPoints[0] = new Rectangle(0, 0, 900, 25);
            spawnPoints[1] = new Rectangle(0, 0, 900, 25);
            spawnPoints[2] = new Rectangle(0, 0, 25, 800);
            spawnPoints[3] = new Rectangle(0, 0, 25, 800);

            // Indexed to match spawnPoints: strip i is placed at spawnPointsPos[i].
            spawnPointsPos = new Vector2[4];
            spawnPointsPos[0] = new Vector2(250, 125);
            spawnPointsPos[1] = new Vector2(250, 900);
            spawnPointsPos[2] = new Vector2(275, 100);
            spawnPointsPos[3] = new Vector2(1400, 100);
        }
    }
}
