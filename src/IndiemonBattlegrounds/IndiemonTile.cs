/*
 * Models one game tile with a picture, an element, a name and four signed attack values read per
 * side (up, right, down, left), and draws it in three places: a hand slot, the board and a reward
 * display. Each draw stacks the element backdrop, the picture and the tile frame about the
 * picture's center, then DrawSpikes adds spikes on each side according to the attack values.
 * Moving a tile onto the board takes several calls. setPosition, or DrawInHand as a side effect,
 * fixes the start point; place sets the target; Update must then run each frame until isBusy turns
 * false. Reset restores the name and attacks captured at construction.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sample
{
    class IndiemonTile
    {
        private string name;
        /// <summary>
        /// Name and attacks as given to the constructor; only Reset reads them.
        /// </summary>
        private string tempName;
        private string element;
        private int[] atk = new int[4];
        private int[] tempAtk = new int[4];
        private Texture2D image;
        /// <summary>
        /// Spike textures by side: entries 0 to 3 for top, right, bottom and left when the attack
        /// is positive, entries 4 to 7 for the same sides when it is negative, so indexes up to 7
        /// may be read.
        /// </summary>
        private Texture2D[] spikeTex;
        private Vector2 origin;
        private Rectangle rect;
        private float rotation = 0f;
        /// <summary>
        /// Scale shared by the board draw and every spike draw. It starts at 0.7, grows to 1 during
        /// placement, and DrawReward forces it to 1 and then back to 0.7.
        /// </summary>
        private float imageSize = 0.7f;
        private Vector2 position;
        /// <summary>
        /// Target set by place, already shifted by 5 pixels on each axis.
        /// </summary>
        private Vector2 desiredPosition;
        private Texture2D tileTex;
        private Texture2D tileElementTex;
        private int val;
        /// <summary>
        /// True from place until the Update call that finds the tile settled; it drives the
        /// animation and hides board spikes.
        /// </summary>
        private bool placing = false;

        public IndiemonTile(string name, int[] atk2, string element, Texture2D image, Texture2D[] spikeTex, Texture2D tileTex, Texture2D tileElementTex, int val)
        {
            this.name = name;
            this.tempName = name;
            // Two independent copies of the first four entries of atk2. atk is the live value
            // callers may change, tempAtk is the baseline Reset returns to, and neither shares
            // storage with the caller's array. atk2 must have at least four elements.
            this.tempAtk = new int[4] { atk2[0], atk2[1], atk2[2], atk2[3] };
            this.atk = new int[4] { atk2[0], atk2[1], atk2[2], atk2[3] };
            this.element = element;
            this.image = image;
            this.spikeTex = spikeTex; 
            this.tileTex = tileTex;
            this.tileElementTex = tileElementTex;
            this.val = val;
            // Pivot and source rectangle come from the picture and are reused for the backdrop,
            // frame and spikes, so every layer turns about the picture's center; integer division
            // halves odd sizes downward.
            origin = new Vector2(image.Width / 2, image.Height / 2);
            rect = new Rectangle(0, 0, image.Width, image.Height);
        }

        public string Name
        {
            set { this.name = value; }
            get { return name; }
        }
        public int Value
        {
            set { this.val = value; }
            get { return val; }
        }
        /// <summary>
        /// The setter keeps the given array itself rather than a copy, so later edits to that array
        /// show up in drawing until Reset swaps in a fresh copy of the baseline.
        /// </summary>
        public int[] Atk
        {
            set { this.atk = value; }
            get { return atk; }
        }
        public string Element
        {
            set { this.element = value; }
            get { return element; }
        }
        public Texture2D Image
        {
            set { this.image = value; }
            get { return image; }
        }

        public Texture2D[] SpikeTex
        {
            set { this.spikeTex = value; }
            get { return spikeTex; }
        }
              
        public Texture2D TileTex
        {
            set { this.tileTex = value; }
            get { return tileTex; }
        }

        public Texture2D TileElementTex
        {
            set { this.tileElementTex = value; }
            get { return tileElementTex; }
        }

        /// <summary>
        /// atk gets a new array rather than having the old one overwritten, so arrays handed out
        /// earlier through Atk keep their changed values.
        /// </summary>
        public void Reset()
        {
            name = tempName;
            atk = new int[4] { tempAtk[0], tempAtk[1], tempAtk[2], tempAtk[3] };
        }

        /// <summary>
        /// Advances the placement animation by one step. It does nothing unless place has been
        /// called, and done stays true only if size and both axes were already final on entry.
        /// </summary>
        public void Update()
        {
            if(placing)
            {
                bool done = true;
                // Spins by 0.15 radians on every call of the move; rotation is zeroed only once
                // everything has arrived.
                rotation += 0.15f;

                // The cast truncates, so this branch runs for any value below 1. From 0.7 at 0.01
                // per call it takes about 30 calls before the cast yields 1, and the else branch
                // then snaps the float to exactly 1.
                if((int)imageSize != 1)
                {
                    imageSize += 0.01f;
                    done = false;
                }
                else
                {
                    imageSize = 1;
                }

                if (desiredPosition.X != position.X)
                {
                    // Steps 8 pixels toward the target and snaps once the gap is under 5, so it
                    // cannot overshoot back and forth. Example: X from 100 to target 125 goes 108,
                    // 116, 124, then the gap of 1 snaps it to 125.
                    if (desiredPosition.X - position.X < 5 && desiredPosition.X - position.X > -5)
                        position.X = desiredPosition.X;
                    else if (desiredPosition.X > position.X)
                        position.X += 8;
                    else
                        position.X -= 8;
                    // Set even on the snapping call, so placing clears only after one more Update
                    // that finds nothing left to move.
                    done = false;
                }
                if (desiredPosition.Y != position.Y)
                {
                    if (desiredPosition.Y - position.Y < 5 && desiredPosition.Y - position.Y > -5)
                        position.Y = desiredPosition.Y;
                    else if (desiredPosition.Y < position.Y)
                        position.Y -= 8;
                    else
                        position.Y += 8;
                    done = false;
                }
                // Ends the animation and puts the tile back upright.
                if(done)
                {
                    placing = false;
                    rotation = 0;
                }
            }
        }

        public void setPosition(Vector2 position)
        {
            this.position = position;
        }
        public Vector2 getPosition()
        {
            return position;
        }
        /// <summary>
        /// The start point is whatever position already holds, so setPosition or a DrawInHand call
        /// should come first.
        /// </summary>
        public void place(Vector2 desiredPosition)
        {
            placing = true;
            // The target is offset 5 pixels right and down from the point passed in.
            this.desiredPosition = new Vector2(desiredPosition.X + 5, desiredPosition.Y + 5);
        }
        /// <summary>
        /// True while Update still has animation work; callers can wait on it before treating the
        /// tile as settled.
        /// </summary>
        public bool isBusy()
        {
            return placing;
        }

        /// <summary>
        /// Draws at full scale centred from the given point without touching the stored position,
        /// though the current rotation still applies. imageSize is set to 1 only so that
        /// DrawSpikes, which reads the field, scales spikes to match. Afterwards it is set to 0.7
        /// whatever it held before.
        /// </summary>
        public void DrawReward(SpriteBatch sb, Vector2 position)
        {
            imageSize = 1;
            Vector2 center = new Vector2(image.Width / 2 + position.X, image.Height / 2 + position.Y);
            sb.Draw(tileElementTex, center, rect, Color.White, rotation, origin, 1f, SpriteEffects.None, 0f);
            sb.Draw(image, center, rect, Color.White, rotation, origin, 1f, SpriteEffects.None, 0f);
            sb.Draw(tileTex, center, rect, Color.White, rotation, origin, 1f, SpriteEffects.None, 0f);
            DrawSpikes(sb, center, false);
            imageSize = 0.7f;
        }
        /// <summary>
        /// Draws the three layers centred on the stored position plus half the picture size, at the
        /// animated scale and rotation. Spikes stay off while the tile is still being placed.
        /// </summary>
        public void DrawOnBoard(SpriteBatch sb, Vector2 desiredPosition)
        {
            Vector2 center = new Vector2(image.Width / 2 + position.X, image.Height / 2 + position.Y);
            sb.Draw(tileElementTex, center, rect, Color.White, rotation, origin, imageSize, SpriteEffects.None, 0f);
            sb.Draw(image, center, rect, Color.White, rotation, origin, imageSize, SpriteEffects.None, 0f);
            sb.Draw(tileTex, center, rect, Color.White, rotation, origin, imageSize, SpriteEffects.None, 0f);
            if (!placing)
                DrawSpikes(sb, center, false);
        }
        /// <summary>
        /// y is a hand slot index laid out as two columns and three rows. The tile's stored
        /// position is set to the slot's corner so that a later place animates from there.
        /// </summary>
        public void DrawInHand(SpriteBatch sb, int y)
        {
            // A name equal to the text "null" marks an empty slot, and nothing is drawn for it.
            if (!this.name.Equals("null"))
            {
                int x = y;
                // Odd slots go to the right column at 150, even slots to the left column at 0.
                if ((x + 1) % 2 == 0)
                    x = 150;
                else
                    x = 0;
                // Slots 0 and 1 form row 0, slots 2 and 3 row 130, and slot 4 and above row 260.
                // Example: slot 3 gives x 150 and y 130, so position becomes (200, 180).
                if (y > 3)
                    y = 260;
                else if (y > 1)
                    y = 130; 
                else
                    y = 0;
                Vector2 center = new Vector2(image.Width / 2 + 50 + x, image.Height / 2 + y + 50);
                
                position = new Vector2(50 + x, 50 + y);
                // Layers use a fixed 0.7 scale and no rotation, while the spikes below scale by
                // the imageSize field instead.
                sb.Draw(tileElementTex, center, rect, Color.White, 0f, origin, 0.7f, SpriteEffects.None, 0f);
                sb.Draw(image, center, rect, Color.White, 0f, origin, 0.7f, SpriteEffects.None, 0f);
                sb.Draw(tileTex, center, rect, Color.White, 0f, origin, 0.7f, SpriteEffects.None, 0f);
                // Passing true selects the tighter in-hand spike offsets.
                DrawSpikes(sb, center, true);
            }
        }

        /// <summary>
        /// Each side gets as many spikes as the absolute value of its attack. A side whose attack
        /// is 0 or outside -4 to 4 gets none.
        /// </summary>
        public void DrawSpikes(SpriteBatch sb, Vector2 center, bool hand)
        {
            DrawTopSpikes(sb, center, hand);
            DrawRightSpikes(sb, center, hand);
            DrawBottomSpikes(sb, center, hand);
            DrawLeftSpikes(sb, center, hand);
        }

        /// <summary>
        /// Draws the top row left to right, starting at into and stepping by space, at up pixels
        /// above center. The origin passed is the picture's center, not the spike's, so each
        /// spike's top-left lands at the given point minus origin times imageSize. At scale 1 that
        /// makes into and up offsets from the tile's top-left corner.
        /// </summary>
        public void DrawTopSpikes(SpriteBatch sb, Vector2 center, bool hand)
        {
            int space = 18; 
            int up = 8; 
            int into = 0;
            // A negative attack swaps in this side's alternate texture, four entries later in
            // spikeTex.
            Texture2D spike = spikeTex[0];
            if (atk[(int)GridValue.Up] < 0)
                spike = spikeTex[4];

            // into shrinks as the count grows so the row stays near the same middle. Board starts
            // for 1 to 4 spikes are 50, 36, 22 and 11. Example: three spikes on the board sit at
            // into 22, 49 and 76.
            if (atk[(int)GridValue.Up] == 1 || atk[(int)GridValue.Up] == -1)
            {
                // In hand the step stays 18 and the height 8; only the start changes, here 33.
                if (hand)
                    into = 33;
                else
                {
                    space = 27;
                    up = 12;
                    into = 50;
                }
                // The source rectangle is sized from spikeTex[0] even when the negative texture is
                // drawn.
                sb.Draw(spike, new Vector2(center.X + into, center.Y - up), new Rectangle(0, 0, spikeTex[0].Width, spikeTex[0].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Up] == 2 || atk[(int)GridValue.Up] == -2)
            {
                if (hand)
                    into = 25;
                else
                {
                    space = 27;
                    up = 12;
                    into = 36;
                }
                sb.Draw(spike, new Vector2(center.X + into, center.Y - up), new Rectangle(0, 0, spikeTex[0].Width, spikeTex[0].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space + into, center.Y - up), new Rectangle(0, 0, spikeTex[0].Width, spikeTex[0].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Up] == 3 || atk[(int)GridValue.Up] == -3)
            {
                if (hand)
                    into = 15;
                else
                {
                    space = 27;
                    up = 12;
                    into = 22;
                }
                sb.Draw(spike, new Vector2(center.X + into, center.Y - up), new Rectangle(0, 0, spikeTex[0].Width, spikeTex[0].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space + into, center.Y - up), new Rectangle(0, 0, spikeTex[0].Width, spikeTex[0].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space * 2 + into, center.Y - up), new Rectangle(0, 0, spikeTex[0].Width, spikeTex[0].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Up] == 4 || atk[(int)GridValue.Up] == -4)
            {
                if (hand)
                    into = 6;
                else
                {
                    // With four spikes the board step drops from 27 to 25. Example: the row sits
                    // at into 11, 36, 61 and 86.
                    space = 25;
                    up = 12;
                    into = 11;
                }
                sb.Draw(spike, new Vector2(center.X + into, center.Y - up), new Rectangle(0, 0, spikeTex[0].Width, spikeTex[0].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space + into, center.Y - up), new Rectangle(0, 0, spikeTex[0].Width, spikeTex[0].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space * 2 + into, center.Y - up), new Rectangle(0, 0, spikeTex[0].Width, spikeTex[0].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space * 3 + into, center.Y - up), new Rectangle(0, 0, spikeTex[0].Width, spikeTex[0].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Draws the right column top to bottom at right pixels from center: 79 in hand, 113 on the
        /// board. Here space is the start offset subtracted from center.Y, so its negative values
        /// put the first spike below center. up is the step between spikes: 18 in hand, 27 on the
        /// board. Example: two spikes on the board sit at center.Y + 32 and center.Y + 59.
        /// </summary>
        public void DrawRightSpikes(SpriteBatch sb, Vector2 center, bool hand)
        {
            int space = 0;
            int up = 18;
            int right = 79;
            Texture2D spike = spikeTex[1];
            if (atk[(int)GridValue.Right] < 0)
                spike = spikeTex[5];

            if (atk[(int)GridValue.Right] == 1 || atk[(int)GridValue.Right] == -1)
            {
                if (hand)
                    space = -30;
                else
                {
                    right = 113;
                    space = -44;
                }
                // The source rectangle is sized from spikeTex[1] even when the negative texture is
                // drawn.
                sb.Draw(spike, new Vector2(center.X + right, center.Y - space), new Rectangle(0, 0, spikeTex[1].Width, spikeTex[1].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Right] == 2 || atk[(int)GridValue.Right] == -2)
            {
                if (hand)
                    space = -22;
                else
                {
                    right = 113;
                    space = -32;
                    up = 27;
                }
                sb.Draw(spike, new Vector2(center.X + right, center.Y - space), new Rectangle(0, 0, spikeTex[1].Width, spikeTex[1].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + right, center.Y - space + up), new Rectangle(0, 0, spikeTex[1].Width, spikeTex[1].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Right] == 3 || atk[(int)GridValue.Right] == -3)
            {
                if (hand)
                    space = -14;
                else
                {
                    right = 113;
                    space = -17;
                    up = 27;
                }
                sb.Draw(spike, new Vector2(center.X + right, center.Y - space), new Rectangle(0, 0, spikeTex[1].Width, spikeTex[1].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + right, center.Y - space + up), new Rectangle(0, 0, spikeTex[1].Width, spikeTex[1].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + right, center.Y - space + up * 2), new Rectangle(0, 0, spikeTex[1].Width, spikeTex[1].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Right] == 4 || atk[(int)GridValue.Right] == -4)
            {
                // With four spikes the start is nearly at center. Example: on the board they sit
                // at center.Y + 6, 33, 60 and 87.
                if (hand)
                    space = -5;
                else
                {
                    right = 113;
                    space = -6;
                    up = 27;
                }
                sb.Draw(spike, new Vector2(center.X + right, center.Y - space), new Rectangle(0, 0, spikeTex[1].Width, spikeTex[1].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + right, center.Y - space + up), new Rectangle(0, 0, spikeTex[1].Width, spikeTex[1].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + right, center.Y - space + up * 2), new Rectangle(0, 0, spikeTex[1].Width, spikeTex[1].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + right, center.Y - space + up * 3), new Rectangle(0, 0, spikeTex[1].Width, spikeTex[1].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Uses the same row layout as the top side, but down is negative and subtracted, so the
        /// row sits 74 pixels below center in hand and 106 on the board. In-hand starts are a few
        /// pixels larger than the top row's: 36, 27, 17 and 8.
        /// </summary>
        public void DrawBottomSpikes(SpriteBatch sb, Vector2 center, bool hand)
        {
            int space = 18;
            int down = -74;
            int into = 0;
            Texture2D spike = spikeTex[2];
            if (atk[(int)GridValue.Down] < 0)
                spike = spikeTex[6];

            if (atk[(int)GridValue.Down] == 1 || atk[(int)GridValue.Down] == -1)
            {
                if (hand)
                    into = 36;
                else
                {
                    space = 27;
                    down = -106;
                    into = 50;
                }
                // The source rectangle is sized from spikeTex[2] even when the negative texture is
                // drawn.
                sb.Draw(spike, new Vector2(center.X + into, center.Y - down), new Rectangle(0, 0, spikeTex[2].Width, spikeTex[2].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Down] == 2 || atk[(int)GridValue.Down] == -2)
            {
                if (hand)
                    into = 27;
                else
                {
                    space = 27;
                    down = -106;
                    into = 36;
                }
                sb.Draw(spike, new Vector2(center.X + into, center.Y - down), new Rectangle(0, 0, spikeTex[2].Width, spikeTex[2].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space + into, center.Y - down), new Rectangle(0, 0, spikeTex[2].Width, spikeTex[2].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Down] == 3 || atk[(int)GridValue.Down] == -3)
            {
                if (hand)
                    into = 17;
                else
                {
                    space = 27;
                    down = -106;
                    into = 22;
                }
                sb.Draw(spike, new Vector2(center.X + into, center.Y - down), new Rectangle(0, 0, spikeTex[2].Width, spikeTex[2].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space + into, center.Y - down), new Rectangle(0, 0, spikeTex[2].Width, spikeTex[2].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space * 2 + into, center.Y - down), new Rectangle(0, 0, spikeTex[2].Width, spikeTex[2].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Down] == 4 || atk[(int)GridValue.Down] == -4)
            {
                if (hand)
                    into = 8;
                else
                {
                    space = 25;
                    down = -106;
                    into = 11;
                }
                sb.Draw(spike, new Vector2(center.X + into, center.Y - down), new Rectangle(0, 0, spikeTex[2].Width, spikeTex[2].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space + into, center.Y - down), new Rectangle(0, 0, spikeTex[2].Width, spikeTex[2].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space * 2 + into, center.Y - down), new Rectangle(0, 0, spikeTex[2].Width, spikeTex[2].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + space * 3 + into, center.Y - down), new Rectangle(0, 0, spikeTex[2].Width, spikeTex[2].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Mirrors the right column with the same start offsets and steps, placed 10 pixels left of
        /// center in hand and 15 on the board.
        /// </summary>
        public void DrawLeftSpikes(SpriteBatch sb, Vector2 center, bool hand)
        {
            int space = 0;
            int up = 18;
            int left = -10;
            Texture2D spike = spikeTex[3];
            if (atk[(int)GridValue.Left] < 0)
                spike = spikeTex[7];

            if (atk[(int)GridValue.Left] == 1 || atk[(int)GridValue.Left] == -1)
            {
                if (hand)
                    space = -30;
                else
                {
                    left = -15;
                    space = -44;
                }
                // The source rectangle is sized from spikeTex[3] even when the negative texture is
                // drawn.
                sb.Draw(spike, new Vector2(center.X + left, center.Y - space), new Rectangle(0, 0, spikeTex[3].Width, spikeTex[3].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Left] == 2 || atk[(int)GridValue.Left] == -2)
            {
                if (hand)
                    space = -22;
                else
                {
                    left = -15;
                    space = -32;
                    up = 27;
                }
                sb.Draw(spike, new Vector2(center.X + left, center.Y - space), new Rectangle(0, 0, spikeTex[3].Width, spikeTex[3].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + left, center.Y - space + up), new Rectangle(0, 0, spikeTex[3].Width, spikeTex[3].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Left] == 3 || atk[(int)GridValue.Left] == -3)
            {
                if (hand)
                    space = -14;
                else
                {
                    left = -15;
                    space = -17;
                    up = 27;
                }
                sb.Draw(spike, new Vector2(center.X + left, center.Y - space), new Rectangle(0, 0, spikeTex[3].Width, spikeTex[3].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + left, center.Y - space + up), new Rectangle(0, 0, spikeTex[3].Width, spikeTex[3].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + left, center.Y - space + up * 2), new Rectangle(0, 0, spikeTex[3].Width, spikeTex[3].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
            else if (atk[(int)GridValue.Left] == 4 || atk[(int)GridValue.Left] == -4)
            {
                if (hand)
                    space = -5;
                else
                {
                    left = -15;
                    space = -6;
                    up = 27;
                }
                sb.Draw(spike, new Vector2(center.X + left, center.Y - space), new Rectangle(0, 0, spikeTex[3].Width, spikeTex[3].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + left, center.Y - space + up), new Rectangle(0, 0, spikeTex[3].Width, spikeTex[3].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + left, center.Y - space + up * 2), new Rectangle(0, 0, spikeTex[3].Width, spikeTex[3].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
                sb.Draw(spike, new Vector2(center.X + left, center.Y - space + up * 3), new Rectangle(0, 0, spikeTex[3].Width, spikeTex[3].Height), Color.White, 0.0f, origin, imageSize, SpriteEffects.None, 0);
            }
        }
    }
}
