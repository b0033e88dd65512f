/*
 * Keeps a level's wall and spawn-edge rectangles in screen space, lined up with the drawn map
 * texture. The constructor centres the texture on an 800x480 screen and calls the virtual
 * Initialize so a subclass can fill the lists. It then shifts every position by that same centring
 * offset. ChangePosition later scrolls the texture and all rectangles together.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    public abstract class Map
    {
        Rectangle mapRect;
        Texture2D mapTex;
        /// <summary>
        /// rects hold only sizes and rectPos the matching top-left positions, paired by index, so
        /// Initialize must add both in the same order.
        /// </summary>
        protected List<Rectangle> rects = new List<Rectangle>();
        protected Rectangle[] spawnPoints;
        protected List<Vector2> rectPos = new List<Vector2>();
        protected Vector2[] spawnPointsPos;
        Texture2D tempTex;
        Vector2 mapPosition = new Vector2(0);
        protected int mapNum = 0;
        public Map(Texture2D mapTex)
        {
            this.mapTex = mapTex;
            mapRect = new Rectangle(0, 0, mapTex.Width, mapTex.Height);
            // Example: a 1000x600 texture gives an offset of (-100, -60), which puts its centre at
            // (400, 240).
            Vector2 mapPosMod = new Vector2(400 - mapTex.Width / 2, 240 - mapTex.Height / 2);
            mapPosition += mapPosMod;
            // This runs before the subclass constructor body, and it must assign spawnPointsPos
            // because the loop below reads its Length.
            Initialize();
            for (int i = 0; i < rectPos.Count; i++)
                rectPos[i] += mapPosMod;
            for (int i = 0; i < spawnPointsPos.Length; i++)
                spawnPointsPos[i] += mapPosMod;
        }
        public void setTempTex(Texture2D tempTex)
        {
            this.tempTex = tempTex;
        }
        public virtual void Initialize()
        {
        }
        public int MapNum()
        {
            return mapNum;
        }
        public Rectangle[] GetSpawnPointsRects()
        {
            return spawnPoints;
        }
        public Vector2[] GetSpawnPoints()
        {
            return spawnPointsPos;
        }
        public List<Rectangle> GetRects
        {
            get { return rects; }
            set { rects = value; }
        }
        public List<Vector2> GetPositions
        {
            get { return rectPos; }
            set { rectPos = value; }
        }
        public Vector2 GetMapPosition
        {
            get { return mapPosition; }
            set { mapPosition = value; }
        }
        public bool CanMove(Vector2 pos)
        {
            for (int i = 0; i < rects.Count; i++)
            {
                // Axis-aligned overlap test between a 50x50 box at pos and each wall. The
                // comparisons are strict, so boxes that only touch do not block.
                if (pos.X < rectPos[i].X + rects[i].Width &&
                    pos.X + 50 > rectPos[i].X &&
                    pos.Y < rectPos[i].Y + rects[i].Height &&
                    pos.Y + 50 > rectPos[i].Y)
                {
                    return false;
                }
            }
            return true;
        }
        public void ChangePosition(float x, float y)
        {
            // Scrolling moves the world rather than a camera, so walls, spawn edges and the
            // texture shift by the same amount to stay in step.
            for (int i = 0; i < rectPos.Count; i++)
                rectPos[i] += new Vector2(x, y);
            for (int i = 0; i < spawnPointsPos.Length; i++)
                spawnPointsPos[i] += new Vector2(x, y);
            mapPosition += new Vector2(x, y);
        }
        public virtual void Draw(SpriteBatch sb)
        {
            sb.Draw(mapTex, mapPosition, mapRect, Color.White);
        }
    }
    public class Map2 : Map
    {
        public Map2(Texture2D mapTex)
            : base(mapTex)
        {
        }
        public override void Initialize()
        {
            // ZombieManager reads indices 0 to 3 as the top, bottom, left and right edges, so the
            // order matters. These positions are before centring.
            rects.Add(new Rectangle(0, 0, 1450, 25));
            rects.Add(new Rectangle(0, 0, 1450, 25));
            rects.Add(new Rectangle(0, 0, 25, 1350));
            rects.Add(new Rectangle(0, 0, 25, 1350));

            rectPos.Add(new Vector2(275, 325));
            rectPos.Add(new Vector2(275, 1650));
            rectPos.Add(new Vector2(275, 325));
            rectPos.Add(new Vector2(1725, 325));

            spawnPoints = new Rectangle[4];
            spawnPoints[0] = new Rectangle(0, 0, 1425, 25);
            spawnPoints[1] = new Rectangle(0, 0, 1425, 25);
            spawnPoints[2] = new Rectangle(0, 0, 25, 1350);
            spawnPoints[3] = new Rectangle(0, 0, 25, 1350);

            spawnPointsPos = new Vector2[4];
            spawnPointsPos[0] = new Vector2(275, 325);
            spawnPointsPos[1] = new Vector2(275, 1650);
            spawnPointsPos[2] = new Vector2(275, 325);
            spawnPointsPos[3] = new Vector2(1725, 325);
        }
    }
}
