/*
 * Keeps a square board of GridSpace cells, draws it, and settles fights between a placed tile and
 * its four neighbours. The caller passes a cell to GridCheck again and again. A frame counter and
 * any running attack animation gate each call. Once a call gets through, it settles either every
 * same-owner or edge-facing side at once, or one fight with one neighbour. Each settled side has
 * its Atk value set to zero, and elementBonus remembers which directions already had their element
 * adjustment. So repeated calls always move forward until GridCheck returns false. AIGridCheck
 * predicts captures for a candidate tile without changing any state.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
    /// <summary>
    /// The neighbour checks treat index 2 as the last row and column, and AllDone counts 9 used
    /// cells. So the methods here assume the board was built with size 3.
    /// </summary>
    class Grid
    {
        GridSpace[,] gridSpaces;            //contains the GridSpaces of the "board"

        /// <summary>
        /// The background is drawn at the grid origin, the board texture over the whole screen and
        /// the hand box to the left of the grid.
        /// </summary>
        Texture2D bgTex;
        Texture2D boardTex;
        Texture2D handBoxTex;

        /// <summary>
        /// Shared by every check method. GridCheck will not settle anything while this reports an
        /// attack in progress.
        /// </summary>
        AtkAni atkAni;                      //contains the ATK animations played


        /// <summary>
        /// Counts GridCheck calls since the last settled step, so steps happen only every few calls
        /// and the animations and board changes can be seen.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Starts at 40, so the first step of a round runs on the 41st call. After each step it
        /// becomes 65, so later steps wait 66 calls. It goes back to 40 once the round ends.
        /// </summary>
        int maxCount = 40;



        /// <summary>
        /// One flag per direction, indexed by the GridValue cast, as in the Atk arrays. A set flag
        /// means the element strength or weakness rule was already applied on that side this round,
        /// so the one-point change is never applied twice. Only the last branch of GridCheck clears
        /// the flags.
        /// </summary>
        bool[] elementBonus = new bool[4];


        /// <summary>
        /// The texture array is indexed by the TexSwitch enum cast to int, so the array must hold
        /// an entry for every slot used here.
        /// </summary>
        public Grid(int size, Texture2D[] textures, SoundBank soundbank)         //constructor
        {
            bgTex = textures[(int)TexSwitch.background];
            boardTex = textures[(int)TexSwitch.board];
            handBoxTex = textures[(int)TexSwitch.handBox];

            // The attack animation gets its own texture and the sound bank. Every effect the check
            // methods start goes through this one instance.
            atkAni = new AtkAni(textures[(int)TexSwitch.atkAni], soundbank);

            // Index order is [x, y]. x is the column and y is the row, which matches the screen
            // position worked out below.
            gridSpaces = new GridSpace[size,size];

            for (int x = 0; x < size; x++)
            {
                for (int y = 0; y < size; y++)
                {
                    // Cells sit 130 pixels apart starting at (380, 50), the same place the
                    // background texture is drawn. For example, cell (2, 1) has its top-left
                    // corner at (2*130+380, 1*130+50) = (640, 180).
                    gridSpaces[x, y] = new GridSpace(new Vector2(x * 130 + 380, y * 130 + 50), textures[(int)TexSwitch.cardGrid], textures[(int)TexSwitch.enemyGrid], textures[(int)TexSwitch.iconFire], textures[(int)TexSwitch.iconThunder]);
                }
            }

        }

        //***********************************************************************************
        //PURPOSE: Gets or sets the GridSpaces of the "board"
        public GridSpace[,] spaces
        {
            get { return gridSpaces; }
            set { gridSpaces = value; }
        }

        //***********************************************************************************
        //PURPOSE: Updates the "board" objects
        public void Update()
        {
            //Update grid spaces
            for(int x = 0; x < gridSpaces.GetLength(0); x++)
            {
                // Passes the per-frame update to every cell in column-then-row order. Grid itself
                // keeps no timing state here.
                for (int y = 0; y < gridSpaces.GetLength(1); y++)
                {
                    gridSpaces[x, y].Update();
                }
            }
        }

        //***********************************************************************************
        //PURPOSE: Checks if a "space" is being occupied
        public bool isBusy()
        {
            // True as soon as any single cell reports busy. The scan stops at the first one, so a
            // full pass only happens when nothing is busy.
            for (int x = 0; x < gridSpaces.GetLength(0); x++)
            {
                for (int y = 0; y < gridSpaces.GetLength(1); y++)
                {
                    if (gridSpaces[x, y].isBusy())
                        return true;
                }
            }

            return false;
        }

        //***********************************************************************************
        //PURPOSE: Checks if all the "board" spaces have been used
        public bool AllDone()
        {
            // Counts cells that hold a tile. The board counts as full only at exactly 9, which is
            // every cell of a 3x3 grid.
            int done = 0;

            for (int x = 0; x < gridSpaces.GetLength(0); x++)
            {
                for (int y = 0; y < gridSpaces.GetLength(1); y++)
                {
                    if (gridSpaces[x, y].isUsed())
                        done++;
                }
            }

            return (done == 9);
        }
        //***********************************************************************************
        //PURPOSE: Checks if the player has won (5 GridSpaces out of 9)
        public bool PlayerWin()
        {
            // Counts cells owned by the player. A count of 5 or more out of the 9 cells is a
            // strict majority, so the opponent cannot also reach 5.
            int blueCount = 0;

            for (int x = 0; x < gridSpaces.GetLength(0); x++)
            {
                for (int y = 0; y < gridSpaces.GetLength(1); y++)
                {
                    if (gridSpaces[x, y].isPlayerSpace())
                        blueCount++;
                }
            }

            return (blueCount >= 5);
        }

        //***********************************************************************************
        //PURPOSE: Sets the background texture of the "board"
        public void setBgTex(Texture2D bgTex)
        {
            this.bgTex = bgTex;
        }



        //***********************************************************************************
        //PURPOSE: Checks if an enemy card is hit and if it is deletes it and brings the player's into play
        //Then the player's card checks around to see if it can hit other enemy cards and then it brings them into play
        public bool GridCheck(int checkGridX, int checkGridY)   
        {
            // While an attack animation plays, the method returns true without moving the counter.
            // The wait for the next step starts only after the animation ends.
            if (atkAni.Attacking())
                return true;


            // Every call that gets here counts toward the pause. Calls at or below maxCount return
            // true, which means "still working" to the caller.
            count++;

            if (count > maxCount)
            {
                count = 0;
                // Later steps of the same round use the longer gap. The final branch restores 40.
                maxCount = 65;


                // The Check1 methods zero the facing sides between this tile and same-owner
                // neighbours, and any side that faces the board edge. They do this in place, so by
                // the time the fight checks run those sides read zero and are skipped. Because ||
                // stops at the first true call, some of the four may not have run inside the
                // condition.
                if (UpCheck1(checkGridX, checkGridY) || RightCheck1(checkGridX, checkGridY) || DownCheck1(checkGridX, checkGridY) || LeftCheck1(checkGridX, checkGridY))
                {
                    // Calls all four again so that every direction gets its cleanup in this one
                    // step. A direction already cleaned inside the condition now finds zeros and
                    // returns false, so it does no harm.
                    UpCheck1(checkGridX, checkGridY);
                    RightCheck1(checkGridX, checkGridY);
                    DownCheck1(checkGridX, checkGridY);
                    LeftCheck1(checkGridX, checkGridY);

                    return true;
                }
                else if (UpCheck(checkGridX, checkGridY))
                    return true;
                else if (RightCheck(checkGridX, checkGridY))
                    return true;
                else if (DownCheck(checkGridX, checkGridY))
                    return true;
                else if (LeftCheck(checkGridX, checkGridY))
                    return true;
                else
                {
                    // Nothing was left to settle in any direction, so the round is over. The gap
                    // goes back to the first-step length and the element flags are cleared for the
                    // next tile's round.
                    maxCount = 40;

                    elementBonus[0] = false;
                    elementBonus[1] = false;
                    elementBonus[2] = false;
                    elementBonus[3] = false;

                    return false;
                }
            }
            else
                return true;
        }


        /// <summary>
        /// Returns how many of the up to four neighbours a tile of the AI's side would capture if
        /// placed at this cell. The tile is passed in and need not be on the board yet. Nothing on
        /// the board is changed. For example, a result of 2 means two player-owned neighbours would
        /// lose to this tile's values.
        /// </summary>
        public int AIGridCheck(int checkGridX, int checkGridY, IndiemonTile tile, int AI)
        {
            int counter = 0;

            if(AIUpCheck(checkGridX, checkGridY, tile, AI))
                counter++;
            if(AIRightCheck(checkGridX, checkGridY, tile, AI))
                counter++;
            if(AIDownCheck(checkGridX, checkGridY, tile, AI))
                counter++;
            if(AILeftCheck(checkGridX, checkGridY, tile, AI))
                counter++;



            return counter;
        }


        /// <summary>
        /// Cleanup for the up side before any fight. Returns true if it zeroed anything, so
        /// GridCheck knows this step did work.
        /// </summary>
        public bool UpCheck1(int checkGridX, int checkGridY)
        {
            bool checkUp = false;

            // Row 0 has no cell above it. A nonzero up value there can never hit anything, so it
            // is spent at once.
            if (checkGridY - 1 < 0 && gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] != 0)
            {
                gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] = 0;
                checkUp = true;
            }

            // Only an occupied cell above, with at least one of the two facing values nonzero,
            // counts as work. If both are already zero, nothing is reported.
            if (checkGridY - 1 >= 0 && gridSpaces[checkGridX, checkGridY - 1].isUsed() && (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] != 0 || gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down] != 0))
            {
                // Same owner on both sides means no fight. Both facing values are zeroed so the
                // fight checks later see nothing to settle on this shared edge.
                if (gridSpaces[checkGridX, checkGridY].isPlayerSpace() == gridSpaces[checkGridX, checkGridY - 1].isPlayerSpace())
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] = 0;
                    gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down] = 0;
                    checkUp = true;
                }
            }


            return checkUp;
        }


        /// <summary>
        /// Mirrors UpCheck1 for the right side. Column 2 is treated as the right edge and the
        /// neighbour's left value is the facing one.
        /// </summary>
        public bool RightCheck1(int checkGridX, int checkGridY)
        {
            bool checkRight = false;

            
            if (checkGridX + 1 > 2 && gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] != 0)
            {
                gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] = 0;
                checkRight = true;
            }


            if (checkGridX + 1 <= 2 && gridSpaces[checkGridX + 1, checkGridY].isUsed() && (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] != 0 || gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left] != 0))
            {
                if (gridSpaces[checkGridX, checkGridY].isPlayerSpace() == gridSpaces[checkGridX + 1, checkGridY].isPlayerSpace())
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] = 0;
                    gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left] = 0;
                    checkRight = true;
                }
            }


            return checkRight;
        }


        /// <summary>
        /// Mirrors UpCheck1 for the down side. Row 2 is the bottom edge and the neighbour's up
        /// value is the facing one.
        /// </summary>
        public bool DownCheck1(int checkGridX, int checkGridY)
        {
            bool checkDown = false;

            if (checkGridY + 1 > 2 && gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] != 0)
            {
                gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] = 0;
                checkDown = true;
            }


            if (checkGridY + 1 <= 2 && gridSpaces[checkGridX, checkGridY + 1].isUsed() && (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] != 0 || gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up] != 0))
            {
                if (gridSpaces[checkGridX, checkGridY].isPlayerSpace() == gridSpaces[checkGridX, checkGridY + 1].isPlayerSpace())
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] = 0;
                    gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up] = 0;

                    checkDown = true;
                }
            }


            return checkDown;
        }


        /// <summary>
        /// Mirrors UpCheck1 for the left side. Column 0 is the left edge and the neighbour's right
        /// value is the facing one.
        /// </summary>
        public bool LeftCheck1(int checkGridX, int checkGridY)
        {
            bool checkLeft = false;

            if (checkGridX - 1 < 0 && gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] != 0)
            {
                gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] = 0;
                checkLeft = true;
            }



            if (checkGridX - 1 >= 0 && gridSpaces[checkGridX - 1, checkGridY].isUsed() && (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] != 0 || gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right] != 0))
            {
                if (gridSpaces[checkGridX, checkGridY].isPlayerSpace() == gridSpaces[checkGridX - 1, checkGridY].isPlayerSpace())
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] = 0;
                    gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right] = 0;

                    checkLeft = true;
                }
            }

            return checkLeft;
        }



        /// <summary>
        /// Settles one step of the fight with the cell above. This method does not check who owns
        /// the neighbour; it depends on UpCheck1 having already zeroed the edge shared with a
        /// same-owner cell. It returns false only when both facing values are zero, which is what
        /// lets GridCheck end the round.
        /// </summary>
        public bool UpCheck(int checkGridX, int checkGridY)
        {
            // The neighbour's tile is read only after isUsed confirms the cell holds one. The
            // checking cell itself must already hold a tile.
            if (checkGridY - 1 >= 0 && gridSpaces[checkGridX, checkGridY - 1].isUsed())
            {
                // The neighbour's value is compared by its size only. For example, a facing value
                // of -3 counts as 3 in the power test below.
                int enemyAtk = gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down];
                if(enemyAtk < 0)
                    enemyAtk *= -1;

                // If this side has nothing to attack with against a live facing value, or its own
                // value is negative, both values are spent with a void effect and the neighbour
                // does not change owner.
                if ((gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] == 0 && gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down] != 0) || gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] < 0)//vulnerable or Unable to hit
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] = 0;
                    gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down] = 0;
                    atkAni.VoidAtk(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X - 4, gridSpaces[checkGridX, checkGridY].getPosition().Y - 28));

                    return true;
                }
                else if (StrongAgainst(gridSpaces[checkGridX, checkGridY].getTile.Element, gridSpaces[checkGridX, checkGridY - 1].getTile.Element) && !elementBonus[(int)GridValue.Up])
                {
                    // The flag is set before the value changes. The next call therefore skips this
                    // branch and goes on to the power test using the reduced value.
                    elementBonus[(int)GridValue.Up] = true;

                    // Moves the neighbour's facing value one step toward zero, for example 3 to 2
                    // or -2 to -1. If it is already zero, the step still counts as done (true) but
                    // no reduce effect is played.
                    if (gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down] > 0)
                        gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down]--;
                    else if (gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down] < 0)
                        gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down]++;
                    else
                        return true;



                    // 65 is half of the 130-pixel cell pitch, so the effect is placed from the
                    // neighbour's centre. The subtracted amounts are further sprite offsets.
                    atkAni.reduceDamage(new Vector2(gridSpaces[checkGridX, checkGridY - 1].getPosition().X + 65 - 37, gridSpaces[checkGridX, checkGridY - 1].getPosition().Y + 65 - 28));

                    return true;
                }
                else if (WeakAgainst(gridSpaces[checkGridX, checkGridY].getTile.Element, gridSpaces[checkGridX, checkGridY - 1].getTile.Element) && !elementBonus[(int)GridValue.Up])
                {
                    // Same one-point change as the strong case, but on this tile's own up value.
                    // Traced: own up 2 against a stronger element becomes 1, and the next call
                    // compares 1 against the neighbour's value.
                    elementBonus[(int)GridValue.Up] = true;

                    if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] > 0)
                        gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up]--;
                    else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] < 0)
                        gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up]++;
                    else
                        return true;



                    atkAni.reduceDamage(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X + 65 - 37, gridSpaces[checkGridX, checkGridY].getPosition().Y + 65 - 28));

                    return true;
                }
                else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] > enemyAtk) //attack has more power
                {
                    // Worked case: own up 3 against neighbour down 2 (or -2) is a capture. Both
                    // values are zeroed so this edge is not fought again.
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] = 0;
                    gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down] = 0;
                    atkAni.Attack(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X + 3, gridSpaces[checkGridX, checkGridY].getPosition().Y - 62), gridSpaces[checkGridX, checkGridY].getTile.Element);

                    // Gives the neighbour the same isPlayerSpace value as the attacker, so it
                    // changes to the attacker's side. Two cells of one owner do not fight in this
                    // round, because Check1 has already run for this cell.
                    gridSpaces[checkGridX, checkGridY - 1].switchPlayerSpace(gridSpaces[checkGridX, checkGridY].isPlayerSpace());

                    return true;
                }
                else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] != 0 && gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down] != 0) //block actions
                {
                    // Reached when own up is positive but not larger than the neighbour's value.
                    // For example, 2 against 3 is blocked: both are spent and ownership stays as
                    // it was.
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Up] = 0;
                    gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down] = 0;
                    atkAni.VoidAtk(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X - 4, gridSpaces[checkGridX, checkGridY].getPosition().Y - 28));

                    return true;
                }
            }

            // No cell above, an empty cell, or both facing values already zero. Nothing changed.
            return false;
        }
        /// <summary>
        /// Same steps as UpCheck toward the cell on the right, using this tile's right value and
        /// the neighbour's left value. The effect positions add 130 to X to reach the shared edge.
        /// </summary>
        public bool RightCheck(int checkGridX, int checkGridY)
        {
            if (checkGridX + 1 <= 2 && gridSpaces[checkGridX + 1, checkGridY].isUsed())
            {
                int enemyAtk = gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left];
                if (enemyAtk < 0)
                    enemyAtk *= -1;

                if ((gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] == 0 && gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left] != 0) || gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] < 0)//vulnerable or Unable to hit
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] = 0;
                    gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left] = 0;
                    atkAni.VoidAtk(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X + 130 - 74, gridSpaces[checkGridX, checkGridY].getPosition().Y + 65 - 28 - 4));
                    return true;
                }
                else if (StrongAgainst(gridSpaces[checkGridX, checkGridY].getTile.Element, gridSpaces[checkGridX + 1, checkGridY].getTile.Element) && !elementBonus[(int)GridValue.Right])
                {
                    elementBonus[(int)GridValue.Right] = true;

                    if (gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left] > 0)
                        gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left]--;
                    else if (gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left] < 0)
                        gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left]++;
                    else
                        return true;


                    atkAni.reduceDamage(new Vector2(gridSpaces[checkGridX + 1, checkGridY].getPosition().X + 65 - 37, gridSpaces[checkGridX + 1, checkGridY].getPosition().Y + 65 - 28));

                    return true;
                }
                else if (WeakAgainst(gridSpaces[checkGridX, checkGridY].getTile.Element, gridSpaces[checkGridX + 1, checkGridY].getTile.Element) && !elementBonus[(int)GridValue.Right])
                {
                    elementBonus[(int)GridValue.Right] = true;

                    if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] > 0)
                        gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right]--;
                    else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] < 0)
                        gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right]++;
                    else
                        return true;


                    atkAni.reduceDamage(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X + 65 - 37, gridSpaces[checkGridX, checkGridY].getPosition().Y + 65 - 28));

                    return true;
                }
                else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] > enemyAtk) //attack has more power
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] = 0;
                    gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left] = 0;
                    atkAni.Attack(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X + 130 - 62, gridSpaces[checkGridX, checkGridY].getPosition().Y - 3), gridSpaces[checkGridX, checkGridY].getTile.Element);

                    gridSpaces[checkGridX + 1, checkGridY].switchPlayerSpace(gridSpaces[checkGridX, checkGridY].isPlayerSpace());

                    return true;
                }
                else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] != 0 && gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left] != 0) //block actions
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Right] = 0;
                    gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left] = 0;
                    atkAni.VoidAtk(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X + 130 - 74, gridSpaces[checkGridX, checkGridY].getPosition().Y + 65 - 28 - 4));
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Same steps as UpCheck toward the cell below, using this tile's down value and the
        /// neighbour's up value. Effects are placed near the bottom edge of this cell.
        /// </summary>
        public bool DownCheck(int checkGridX, int checkGridY)
        {
            if (checkGridY + 1 <= 2 && gridSpaces[checkGridX, checkGridY + 1].isUsed())
            {
                int enemyAtk = gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up];
                if (enemyAtk < 0)
                    enemyAtk *= -1;

                if ((gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] == 0 && gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up] != 0) || gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] < 0)//vulnerable or Unable to hit
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] = 0;
                    gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up] = 0;
                    atkAni.VoidAtk(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X - 4, gridSpaces[checkGridX, checkGridY].getPosition().Y + 130 - 28));

                    return true;
                }
                else if (StrongAgainst(gridSpaces[checkGridX, checkGridY].getTile.Element, gridSpaces[checkGridX, checkGridY + 1].getTile.Element) && !elementBonus[(int)GridValue.Down])
                {
                    elementBonus[(int)GridValue.Down] = true;

                    if (gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up] > 0)
                        gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up]--;
                    else if (gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up] < 0)
                        gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up]++;
                    else
                        return true;


                    atkAni.reduceDamage(new Vector2(gridSpaces[checkGridX, checkGridY + 1].getPosition().X + 65 - 37, gridSpaces[checkGridX, checkGridY + 1].getPosition().Y + 65 - 28));

                    return true;
                }
                else if (WeakAgainst(gridSpaces[checkGridX, checkGridY].getTile.Element, gridSpaces[checkGridX, checkGridY + 1].getTile.Element) && !elementBonus[(int)GridValue.Down])
                {
                    elementBonus[(int)GridValue.Down] = true;

                    if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] > 0)
                        gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down]--;
                    else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] < 0)
                        gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down]++;
                    else
                        return true;


                    atkAni.reduceDamage(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X + 65 - 37, gridSpaces[checkGridX, checkGridY].getPosition().Y + 65 - 28));

                    return true;
                }
                else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] > enemyAtk) //attack has more power
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] = 0;
                    gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up] = 0;
                    atkAni.Attack(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X + 3, gridSpaces[checkGridX, checkGridY].getPosition().Y + 130 - 63), gridSpaces[checkGridX, checkGridY].getTile.Element);

                    gridSpaces[checkGridX, checkGridY + 1].switchPlayerSpace(gridSpaces[checkGridX, checkGridY].isPlayerSpace());

                    return true;
                }
                else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] != 0 && gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up] != 0) //block actions
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Down] = 0;
                    gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up] = 0;
                    atkAni.VoidAtk(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X - 4, gridSpaces[checkGridX, checkGridY].getPosition().Y + 130 - 28));

                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Same steps as UpCheck toward the cell on the left, using this tile's left value and the
        /// neighbour's right value. Both cells are in the same row, so their Y positions match.
        /// </summary>
        public bool LeftCheck(int checkGridX, int checkGridY)
        {
            if (checkGridX - 1 >= 0 && gridSpaces[checkGridX - 1, checkGridY].isUsed())
            {
                int enemyAtk = gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right];
                if (enemyAtk < 0)
                    enemyAtk *= -1;

                if ((gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] == 0 && gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right] != 0) || gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] < 0)//vulnerable or Unable to hit
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] = 0;
                    gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right] = 0;
                    atkAni.VoidAtk(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X - 73, gridSpaces[checkGridX, checkGridY].getPosition().Y + 65 - 28 - 4));
                    return true;
                }
                else if (StrongAgainst(gridSpaces[checkGridX, checkGridY].getTile.Element, gridSpaces[checkGridX - 1, checkGridY].getTile.Element) && !elementBonus[(int)GridValue.Left])
                {
                    elementBonus[(int)GridValue.Left] = true;

                    if (gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right] > 0)
                        gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right]--;
                    else if (gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right] < 0)
                        gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right]++;
                    else
                        return true;


                    atkAni.reduceDamage(new Vector2(gridSpaces[checkGridX - 1, checkGridY].getPosition().X + 65 - 37, gridSpaces[checkGridX - 1, checkGridY].getPosition().Y + 65 - 28));

                    return true;
                }
                else if (WeakAgainst(gridSpaces[checkGridX, checkGridY].getTile.Element, gridSpaces[checkGridX - 1, checkGridY].getTile.Element) && !elementBonus[(int)GridValue.Left])
                {
                    elementBonus[(int)GridValue.Left] = true;

                    if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] > 0)
                        gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left]--;
                    else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] < 0)
                        gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left]++;
                    else
                        return true;


                    atkAni.reduceDamage(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X + 65 - 37, gridSpaces[checkGridX - 1, checkGridY].getPosition().Y + 65 - 28));

                    return true;
                }
                else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] > enemyAtk) //attack has more power
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] = 0;
                    gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right] = 0;
                    atkAni.Attack(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X - 62, gridSpaces[checkGridX, checkGridY].getPosition().Y - 3), gridSpaces[checkGridX, checkGridY].getTile.Element);

                    gridSpaces[checkGridX - 1, checkGridY].switchPlayerSpace(gridSpaces[checkGridX, checkGridY].isPlayerSpace());

                    return true;
                }
                else if (gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] != 0 && gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right] != 0) //block actions
                {
                    gridSpaces[checkGridX, checkGridY].getTile.Atk[(int)GridValue.Left] = 0;
                    gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right] = 0;
                    atkAni.VoidAtk(new Vector2(gridSpaces[checkGridX, checkGridY].getPosition().X - 73, gridSpaces[checkGridX, checkGridY].getPosition().Y + 65 - 28 - 4));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Predicts whether the given tile, placed at this cell, would take the cell above. It uses
        /// the same power test as UpCheck but leaves the board and the elementBonus flags
        /// untouched.
        /// </summary>
        public bool AIUpCheck(int checkGridX, int checkGridY, IndiemonTile tile, int AI)
        {
            if (checkGridY - 1 >= 0 && gridSpaces[checkGridX, checkGridY - 1].isUsed())
            {
                // Only player-owned neighbours count as targets. Empty, edge and AI-owned cells
                // all give false.
                if (!gridSpaces[checkGridX, checkGridY - 1].isPlayerSpace())
                    return false;

                int enemyAtk = gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down];
                if (enemyAtk < 0)
                    enemyAtk *= -1;

                // The same conditions that make UpCheck play a void effect mean no capture here.
                if ((tile.Atk[(int)GridValue.Up] == 0 && gridSpaces[checkGridX, checkGridY - 1].getTile.Atk[(int)GridValue.Down] != 0) || tile.Atk[(int)GridValue.Up] < 0)//vulnerable or Unable to hit
                    return false;
                else if (AI > 1 && StrongAgainst(tile.Element, gridSpaces[checkGridX, checkGridY - 1].getTile.Element))
                {
                    // Takes one point off the neighbour's value, as UpCheck would. Traced at AI 2:
                    // tile up 2, neighbour down 2, strong element gives 2 > 1, which counts as a
                    // capture. At AI 1 the same case is 2 > 2, which does not.
                    if (enemyAtk > 0)
                        enemyAtk--;
                    else if (enemyAtk < 0)
                        enemyAtk++;

                    // Unlike UpCheck, both element changes are folded into this one comparison
                    // instead of being spread over separate calls.
                    if (tile.Atk[(int)GridValue.Up] > enemyAtk)
                        return true;
                    else
                        return false;
                }
                else if (AI > 1 && WeakAgainst(tile.Element, gridSpaces[checkGridX, checkGridY - 1].getTile.Element))
                {
                    // A copy is reduced so that the tile's own Atk array stays as it is. Tile up 3
                    // against neighbour down 2 becomes 2 > 2, which is not a capture.
                    int tempAtk = tile.Atk[(int)GridValue.Up];

                    if (tempAtk > 0)
                        tempAtk--;
                    else if (tempAtk < 0)
                        tempAtk++;

                    if (tempAtk > enemyAtk) //attack has more power
                        return true;
                    else
                        return false;
                }
                else if (tile.Atk[(int)GridValue.Up] > enemyAtk) //attack has more power
                    return true;
            }
            
            // No cell above, an empty cell, or the tile would lose or be blocked.
            return false;
        }
        /// <summary>
        /// Same prediction as AIUpCheck toward the right neighbour, using the tile's right value
        /// and the neighbour's left value.
        /// </summary>
        public bool AIRightCheck(int checkGridX, int checkGridY, IndiemonTile tile, int AI)
        {
            if (checkGridX + 1 <= 2 && gridSpaces[checkGridX + 1, checkGridY].isUsed())
            {
                if (!gridSpaces[checkGridX + 1, checkGridY].isPlayerSpace())
                    return false;

                int enemyAtk = gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left];
                if (enemyAtk < 0)
                    enemyAtk *= -1;

                if ((tile.Atk[(int)GridValue.Right] == 0 && gridSpaces[checkGridX + 1, checkGridY].getTile.Atk[(int)GridValue.Left] != 0) || tile.Atk[(int)GridValue.Right] < 0)//vulnerable or Unable to hit
                    return false;
                else if (AI > 1 && StrongAgainst(tile.Element, gridSpaces[checkGridX + 1, checkGridY].getTile.Element))
                {
                    if (enemyAtk > 0)
                        enemyAtk--;
                    else if (enemyAtk < 0)
                        enemyAtk++;

                    if (tile.Atk[(int)GridValue.Right] > enemyAtk)
                        return true;
                    else
                        return false;
                }
                else if (AI > 1 && WeakAgainst(tile.Element, gridSpaces[checkGridX + 1, checkGridY].getTile.Element))
                {
                    int tempAtk = tile.Atk[(int)GridValue.Right];

                    if (tempAtk > 0)
                        tempAtk--;
                    else if (tempAtk < 0)
                        tempAtk++;

                    if (tempAtk > enemyAtk) //attack has more power
                        return true;
                    else
                        return false;
                }
                else if (tile.Atk[(int)GridValue.Right] > enemyAtk) //attack has more power
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Same prediction as AIUpCheck toward the cell below, using the tile's down value and the
        /// neighbour's up value.
        /// </summary>
        public bool AIDownCheck(int checkGridX, int checkGridY, IndiemonTile tile, int AI)
        {
            if (checkGridY + 1 <= 2 && gridSpaces[checkGridX, checkGridY + 1].isUsed())
            {
                if (!gridSpaces[checkGridX, checkGridY + 1].isPlayerSpace())
                    return false;

                int enemyAtk = gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up];
                if (enemyAtk < 0)
                    enemyAtk *= -1;

                if ((tile.Atk[(int)GridValue.Down] == 0 && gridSpaces[checkGridX, checkGridY + 1].getTile.Atk[(int)GridValue.Up] != 0) || tile.Atk[(int)GridValue.Down] < 0)//vulnerable or Unable to hit
                    return false;
                else if (AI > 1 && StrongAgainst(tile.Element, gridSpaces[checkGridX, checkGridY + 1].getTile.Element))
                {
                    if (enemyAtk > 0)
                        enemyAtk--;
                    else if (enemyAtk < 0)
                        enemyAtk++;

                    if (tile.Atk[(int)GridValue.Down] > enemyAtk)
                        return true;
                    else
                        return false;
                }
                else if (AI > 1 && WeakAgainst(tile.Element, gridSpaces[checkGridX, checkGridY + 1].getTile.Element))
                {
                    int tempAtk = tile.Atk[(int)GridValue.Down];

                    if (tempAtk > 0)
                        tempAtk--;
                    else if (tempAtk < 0)
                        tempAtk++;

                    if (tempAtk > enemyAtk) //attack has more power
                        return true;
                    else
                        return false;
                }
                else if (tile.Atk[(int)GridValue.Down] > enemyAtk) //attack has more power
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same prediction as AIUpCheck toward the left neighbour, using the tile's right-facing
        /// partner: the tile's left value and the neighbour's right value.
        /// </summary>
        public bool AILeftCheck(int checkGridX, int checkGridY, IndiemonTile tile, int AI)
        {
            if (checkGridX - 1 >= 0 && gridSpaces[checkGridX - 1, checkGridY].isUsed())
            {
                if (!gridSpaces[checkGridX - 1, checkGridY].isPlayerSpace())
                    return false;

                int enemyAtk = gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right];
                if (enemyAtk < 0)
                    enemyAtk *= -1;

                if ((tile.Atk[(int)GridValue.Left] == 0 && gridSpaces[checkGridX - 1, checkGridY].getTile.Atk[(int)GridValue.Right] != 0) || tile.Atk[(int)GridValue.Left] < 0)//vulnerable or Unable to hit
                    return false;
                else if (AI > 1 && StrongAgainst(tile.Element, gridSpaces[checkGridX - 1, checkGridY].getTile.Element))
                {
                    if (enemyAtk > 0)
                        enemyAtk--;
                    else if (enemyAtk < 0)
                        enemyAtk++;

                    if (tile.Atk[(int)GridValue.Left] > enemyAtk)
                        return true;
                    else
                        return false;
                }
                else if (AI > 1 && WeakAgainst(tile.Element, gridSpaces[checkGridX - 1, checkGridY].getTile.Element))
                {
                    int tempAtk = tile.Atk[(int)GridValue.Left];

                    if (tempAtk > 0)
                        tempAtk--;
                    else if (tempAtk < 0)
                        tempAtk++;

                    if (tempAtk > enemyAtk) //attack has more power
                        return true;
                    else
                        return false;
                }
                else if (tile.Atk[(int)GridValue.Left] > enemyAtk) //attack has more power
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Case-sensitive table of element pairs in which the first element loses one point against
        /// the second. It lists two weaknesses for each of the seven names. Any pair not listed is
        /// false. The first argument must not be null, because Equals is called on it.
        /// </summary>
        public bool WeakAgainst(string playerElement, string enemyElement)
        {
            if (playerElement.Equals("Aqua") && enemyElement.Equals("Thunder"))
                return true;

            else if (playerElement.Equals("Aqua") && enemyElement.Equals("Shadow"))
                return true;

            else if (playerElement.Equals("Flame") && enemyElement.Equals("Aqua"))
                return true;

            else if (playerElement.Equals("Flame") && enemyElement.Equals("Air"))
                return true;

            else if (playerElement.Equals("Stone") && enemyElement.Equals("Aqua"))
                return true;

            else if (playerElement.Equals("Stone") && enemyElement.Equals("Leaf"))
                return true;

            else if (playerElement.Equals("Air") && enemyElement.Equals("Thunder"))
                return true;

            else if (playerElement.Equals("Air") && enemyElement.Equals("Stone"))
                return true;

            else if (playerElement.Equals("Leaf") && enemyElement.Equals("Flame"))
                return true;

            else if (playerElement.Equals("Leaf") && enemyElement.Equals("Air"))
                return true;

            else if (playerElement.Equals("Thunder") && enemyElement.Equals("Stone"))
                return true;

            else if (playerElement.Equals("Thunder") && enemyElement.Equals("Shadow"))
                return true;

            else if (playerElement.Equals("Shadow") && enemyElement.Equals("Flame"))
                return true;

            else if (playerElement.Equals("Shadow") && enemyElement.Equals("Leaf"))
                return true;

            else
                return false;
        }
        /// <summary>
        /// The matching table of advantages: two targets for each of the seven names. For example,
        /// Aqua is strong against Flame and Stone, and Flame is listed as weak against Aqua. A name
        /// outside the table is neither strong nor weak.
        /// </summary>
        public bool StrongAgainst(string playerElement, string enemyElement)
        {
            if (playerElement.Equals("Aqua") && (enemyElement.Equals("Flame") || enemyElement.Equals("Stone")))
                return true;

            else if (playerElement.Equals("Flame") && (enemyElement.Equals("Leaf") || enemyElement.Equals("Shadow")))
                return true;

            else if (playerElement.Equals("Stone") && (enemyElement.Equals("Thunder") || enemyElement.Equals("Air")))
                return true;

            else if (playerElement.Equals("Shadow") && (enemyElement.Equals("Thunder") || enemyElement.Equals("Aqua")))
                return true;

            else if (playerElement.Equals("Air") && (enemyElement.Equals("Leaf") || enemyElement.Equals("Flame")))
                return true;

            else if (playerElement.Equals("Leaf") && (enemyElement.Equals("Stone") || enemyElement.Equals("Shadow")))
                return true;

            else if (playerElement.Equals("Thunder") && (enemyElement.Equals("Aqua") || enemyElement.Equals("Air")))
                return true;

            else
                return false;
        }
        //***********************************************************************************
        //PURPOSE: Draws the Grid on the screen
        public void Draw(SpriteBatch sb, int gridNumX, int gridNumY)           
        {
            // Layer order matters: the full-screen board first, then the grid background at the
            // grid origin, then the hand box. Later draws cover earlier ones.
            sb.Draw(boardTex, new Rectangle(0,0,800,480), Color.White);
            sb.Draw(bgTex, new Rectangle(380,50,bgTex.Width, bgTex.Height), Color.White);
            sb.Draw(handBoxTex, new Rectangle(39, 47, 281, 381), Color.White);

            // 10 means "none". It lies outside the 0 to 2 index range, so no real cell can match
            // it.
            int busyGridX = 10;
            int busyGridY = 10;

            // Stays 10 when the coordinates passed in are off the board, and then no highlight is
            // drawn.
            int selectX = 10;
            int selectY = 10;


            // First pass draws every cell's base. It also records the selected cell and the busy
            // cell. If more than one cell is busy, the last one in scan order is kept.
            for (int x = 0; x < gridSpaces.GetLength(0); x++)
            {
                for (int y = 0; y < gridSpaces.GetLength(1); y++)
                {
                    if (gridNumX == x && gridNumY == y)
                    {
                        selectX = x;
                        selectY = y;
                    }

                    gridSpaces[x, y].Draw(sb);
                    

                    if (gridSpaces[x, y].isBusy())
                    {
                        busyGridX = x;
                        busyGridY = y;
                    }
                }
            }

            // Second pass draws tiles over all the cell bases, so no tile is hidden behind a cell
            // drawn later.
            for (int x = 0; x < gridSpaces.GetLength(0); x++)
            {
                for (int y = 0; y < gridSpaces.GetLength(1); y++)
                {
                    // The busy tile is held back so it can be drawn after all the others and
                    // appear on top of its neighbours.
                    if (busyGridX == x && busyGridY == y)   //if is busy draw LAST
                        continue;

                    gridSpaces[x, y].DrawTile(sb);
                }
            }
            // Only x is checked, because both coordinates are always set together.
            if (busyGridX != 10)
                gridSpaces[busyGridX, busyGridY].DrawTile(sb);

            // The selection highlight is drawn after every tile, so it is never covered.
            if (selectX != 10 && selectY != 10)
                gridSpaces[selectX, selectY].SelectDraw(sb);


            // Attack effects are drawn last of all, above the tiles and the highlight, because
            // their positions cross the edges between cells.
            atkAni.Draw(sb);


        }

    }
}
