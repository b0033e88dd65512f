using System.Linq;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    //The rules the battles, the shop and the deck editor rest on, through the game's own objects
    public class RuleTests
    {
        static readonly string[] elements = { "Aqua", "Flame", "Stone", "Air", "Leaf", "Thunder", "Shadow" };

        static IndiemonTile Tile(IndiemonTile look, string element, int up, int right, int down, int left)
        {
            // Attacks are given in the order up, right, down, left; the value is 10.
            return new IndiemonTile("Test", new[] { up, right, down, left }, element, look.Image, look.SpikeTex, look.TileTex, look.TileElementTex, 10);
        }

        //Places the enemy's tile above the player's, lets the player's attack resolve, and says
        //whether the enemy's tile was taken
        static bool PlayerTakesTileAbove(Game1 game, IndiemonTile enemy, IndiemonTile player)
        {
            Grid grid = new Grid(3, Get<Texture2D[]>(Get<Battle>(game, "battle"), "gridTexs"), Get<SoundBank>(game, "soundBank"));
            // [column, row]: the enemy sits top middle and the player in the centre, so the
            // enemy's down attack meets the player's up attack.
            grid.spaces[1, 0].SetSpace(enemy, false);
            grid.spaces[1, 1].SetSpace(player, true);
            bool resolving = true;
            // GridCheck is called again with each Update until it reports that it is done, for at
            // most 5000 rounds.
            for (int i = 0; i < 5000 && resolving; i++)
            {
                resolving = grid.GridCheck(1, 1);
                grid.Update();
            }
            Assert.False(resolving);
            // A tile that has been taken turns into a player space.
            return grid.spaces[1, 0].isPlayerSpace();
        }

        [Fact]
        public void GridAttacksAndElements()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.Start())
            {
                IndiemonTile look = Get<TileList>(game, "tileList").getDux();

                //A stronger attack takes the tile, an equal one is blocked, none leaves it open
                Assert.True(PlayerTakesTileAbove(game, Tile(look, "Stone", 0, 0, 1, 0), Tile(look, "Stone", 2, 0, 0, 0)));
                Assert.False(PlayerTakesTileAbove(game, Tile(look, "Stone", 0, 0, 2, 0), Tile(look, "Stone", 2, 0, 0, 0)));
                Assert.False(PlayerTakesTileAbove(game, Tile(look, "Stone", 0, 0, 1, 0), Tile(look, "Stone", 0, 0, 0, 0)));

                //Aqua is strong against Flame: the enemy's attack drops by one and an equal attack wins;
                //Flame is weak against Aqua: its own attack drops by one and a stronger one is blocked;
                //a reset tile gets its attack back, each time it is reset
                Assert.True(PlayerTakesTileAbove(game, Tile(look, "Flame", 0, 0, 2, 0), Tile(look, "Aqua", 2, 0, 0, 0)));
                IndiemonTile flame = Tile(look, "Flame", 2, 0, 0, 0);
                flame.Reset();
                // Flame's 2 drops to 1 against Aqua's 1, an equal attack, so it is blocked.
                Assert.False(PlayerTakesTileAbove(game, Tile(look, "Aqua", 0, 0, 1, 0), flame));
                flame.Reset();
                Assert.Equal(new[] { 2, 0, 0, 0 }, flame.Atk);

                //Every element's strength is another's weakness, and none is strong against itself
                Grid grid = new Grid(3, Get<Texture2D[]>(Get<Battle>(game, "battle"), "gridTexs"), Get<SoundBank>(game, "soundBank"));
                foreach (string a in elements)
                {
                    Assert.False(grid.StrongAgainst(a, a));
                    // Each of the seven elements is strong against exactly two others, which makes
                    // 14 strong pairs in all.
                    Assert.Equal(2, elements.Count(b => grid.StrongAgainst(a, b)));
                    foreach (string b in elements)
                        Assert.Equal(grid.StrongAgainst(a, b), grid.WeakAgainst(b, a));
                }
            }
        }

        //The AI puts a tile where it takes one of the player's: next to a tile that can't hit back
        [Fact]
        public void AiPlaysNextToATileItCanTake()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.Start())
            {
                Battle battle = Get<Battle>(game, "battle");
                var enemies = Get<EnemyList>(game, "enemyList");
                battle.StartNewBattle(enemies.StarterDecks()[0], enemies.getEnemies()[1].GetDeck(), 100, 1, null);
                Grid grid = Get<Grid>(battle, "grid");
                // A centre tile with zero attack on every side can't hit back from any neighbour.
                grid.spaces[1, 1].SetSpace(Tile(Get<TileList>(game, "tileList").getDux(), "Stone", 0, 0, 0, 0), true);

                battle.AI();

                // Spaces are numbered row by row; 1, 3, 5 and 7 are the four that touch the centre
                // on a side.
                var placed = Enumerable.Range(0, 9).Where(i => grid.spaces[i % 3, i / 3].isUsed() && !grid.spaces[i % 3, i / 3].isPlayerSpace()).ToList();
                Assert.Single(placed);
                Assert.Contains(placed[0], new[] { 1, 3, 5, 7 });
            }
        }

        //A booster pack holds three tiles of its kind, at most one of them worth 100 or more
        [Fact]
        public void BoosterPacksHoldThreeTilesOneRareAtMost()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.Start())
            {
                BoosterPacks packs = Get<BoosterPacks>(game, "boosterPacks");
                for (int kind = 0; kind < 3; kind++)
                {
                    // Repeated 30 times per kind, so the rule is checked over many packs.
                    for (int i = 0; i < 30; i++)
                    {
                        var pack = packs.getPack(kind);
                        Assert.Equal(3, pack.Count);
                        Assert.True(pack.Count(t => t.Value >= 100) <= 1);
                    }
                }
            }
        }

        //The deck editor refuses a third copy of a tile
        [Fact]
        public void DeckTakesTwoCopiesOfATileAtMost()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(0))
            {
                Player player = Indiemon.Player(game);
                TileList tiles = Get<TileList>(game, "tileList");
                // 18 tiles less 3 leaves room for three more, so the refusal below comes from the
                // copy limit and not from a full deck.
                player.getDeck.Tiles.RemoveRange(15, 3);
                player.BoxCards.Clear();
                for (int i = 0; i < 3; i++)
                    player.BoxCards.Add(tiles.getZany());
                DeckEditor editor = Get<DeckEditor>(game, "MENUdeckEditor");
                editor.Open(player);
                editor.Switch();

                editor.PressedX();
                editor.PressedX();
                Assert.False(editor.hasError());
                editor.PressedX();
                Assert.True(editor.hasError());
                // 15 plus the two copies accepted is 17, and one Zany stays in the box.
                Assert.Equal(17, player.getDeck.Tiles.Count);
                Assert.Single(player.BoxCards);
            }
        }
    }
}
