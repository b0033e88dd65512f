/*
 * Checks ZombiePixels4's rules by calling the game's own objects directly, mostly without running
 * frames. It covers the wave tables of the four modes, zombie speed by wave, the effect of each
 * item, the shop's prices and limits, and whether damage bought in the shop reaches the bullets.
 * All objects come from a started game through its private fields, so their textures and managers
 * are loaded ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using ZombiePixels4;
using static GameTests.GameDriver;

namespace GameTests
{
    //The rules the play rests on, through the game's own objects
    public class RuleTests
    {
        //Zombie kinds a wave's enemy type may spawn: 0 basic, 1 skeleton, 2 skeleton king
        static readonly int[][] kindsOfType = { new[] { 0 }, new[] { 1 }, new[] { 2 }, new[] { 0, 1 }, new[] { 0, 1, 2 }, new[] { 1, 2 }, new[] { 0, 2 } };

        //Each of the four modes (map and players) defines every wave up to its last, and a wave
        //spawns only the kinds of zombie its type names
        [Fact]
        public void WavesSpawnTheirKindsUpToTheLast()
        {
            UseFreshSaveRoot();
            using (Game1 game = Zombies.Start())
            {
                ZombieManager zombies = Get<ZombieManager>(Get<GameplayManager>(game, "gameplay"), "zombieManager");
                for (int mode = 0; mode < 4; mode++)
                {
                    // Reset after Start puts the mode back at wave 1, which the loop's first check
                    // expects.
                    zombies.Start(mode);
                    zombies.Reset();
                    Assert.Equal(mode < 2 ? 20 : 15, zombies.MaxWave());
                    for (int wave = 1; wave <= zombies.MaxWave(); wave++)
                    {
                        WaveInfo info = Get<WaveInfo>(zombies, "currentWave");
                        Assert.Equal(wave, zombies.WaveNum());
                        Assert.True(info.TotalZombies() > 0);
                        // Two hundred draws of GetEnemyType must stay inside the kinds the wave's
                        // type allows. For type 3 that is {0, 1}, so a single skeleton king fails
                        // the check. The check is a subset and not equality because random draws
                        // need not show every allowed kind.
                        var kinds = new HashSet<int>(Enumerable.Range(0, 200).Select(i => zombies.GetEnemyType()));
                        Assert.Subset(new HashSet<int>(kindsOfType[info.EnemyTypeNum()]), kinds);
                        // NextWave is skipped on the last wave, so after the loop that wave is
                        // still going.
                        if (wave < zombies.MaxWave())
                            zombies.NextWave();
                    }
                    Assert.True(zombies.WaveGoing());
                }

                //Each kind of zombie is faster in a later wave
                Texture2D tex = Get<Texture2D>(zombies, "zomTex");
                // Each pair uses the same seed and differs only in one number, 20 against 1: the
                // last argument for ZombieBasic and the fourth for the skeleton kinds.
                float Speed(Zombie zombie) => Get<float>(zombie, "speed");
                Assert.True(Speed(new ZombieBasic(tex, Vector2.Zero, new Random(1), 1, 20)) > Speed(new ZombieBasic(tex, Vector2.Zero, new Random(1), 1, 1)));
                Assert.True(Speed(new ZombieSkeleton(tex, Vector2.Zero, new Random(1), 20, 0)) > Speed(new ZombieSkeleton(tex, Vector2.Zero, new Random(1), 1, 0)));
                Assert.True(Speed(new ZombieSkelking(tex, Vector2.Zero, new Random(1), 20, 0)) > Speed(new ZombieSkelking(tex, Vector2.Zero, new Random(1), 1, 0)));
            }
        }

        //Items act on the player who picks them up: ammo, 100 experience, every zombie killed,
        //time frozen, a life more
        [Fact]
        public void ItemsActOnThePlayer()
        {
            UseFreshSaveRoot();
            using (Game1 game = Zombies.PlayAsFairde())
            {
                GameplayManager gameplay = Get<GameplayManager>(game, "gameplay");
                ZombieManager zombies = Get<ZombieManager>(gameplay, "zombieManager");
                Player player = Get<Player>(gameplay, "p1");
                ItemManager items = Get<ItemManager>(zombies, "itemManager");
                Texture2D itemTex = Get<Texture2D>(items, "tex");
                // Places an item at the player's center and runs the collision check; an empty
                // list afterwards shows the item was taken.
                void PickUp(int itemNum)
                {
                    Get<List<Item>>(items, "items").Add(new Item(itemTex, itemNum, player.Center()));
                    zombies.ItemColCheck(player);
                    Assert.Empty(Get<List<Item>>(items, "items"));
                }

                PlayerStats stats = player.GetPlayerStats;
                int exp = stats.exp, lives = stats.lives;
                // Item 1 adds 100 experience, item 4 adds a life, item 3 sets freezeTime to 1 with
                // no frame run, and item 2 clears every zombie.
                PickUp(1);
                Assert.Equal(exp + 100, stats.exp);
                PickUp(4);
                Assert.Equal(lives + 1, stats.lives);
                PickUp(3);
                Assert.Equal(1, Get<int>(zombies, "freezeTime"));

                // Frames run until zombies exist, so the kill-all item has something to clear.
                Until(game, () => zombies.Zombies.Count > 0, 5000);
                PickUp(2);
                Assert.Empty(zombies.Zombies);
            }
        }

        //The shop's stat prices double with each level bought, and a life can't be bought above two;
        //an attack's damage bought in the shop is the damage its bullets deal
        [Fact]
        public void ShopStatPrices()
        {
            UseFreshSaveRoot();
            using (Game1 game = Zombies.PlayAsFairde())
            {
                Player player = Get<Player>(Get<GameplayManager>(game, "gameplay"), "p1");
                ShopMenu shop = Get<ShopMenu>(player, "shopMenu");
                PlayerStats stats = player.GetPlayerStats;
                shop.Open(Get<BulletManager>(player, "bulletManager"), stats);

                // At the starting levels a life costs 1000, speed 200 and experience gain 300.
                // Each level bought doubles the price: speed at level 3 costs 200 × 2 × 2 = 800,
                // and experience gain at level 2 costs 300 × 2 = 600.
                Assert.Equal(1000, shop.GetStatsPrice(0));
                Assert.Equal(200, shop.GetStatsPrice(1));
                Assert.Equal(300, shop.GetStatsPrice(2));
                stats.speedLvl = 3;
                stats.expGainLvl = 2;
                Assert.Equal(800, shop.GetStatsPrice(1));
                Assert.Equal(600, shop.GetStatsPrice(2));

                stats.exp = 5000;
                stats.lives = 3;
                // The freshly opened shop has the life selected: with 3 lives Purchase changes
                // nothing, and with 2 it takes 1000 and adds one.
                shop.Purchase();
                Assert.Equal(5000, stats.exp);
                Assert.Equal(3, stats.lives);
                stats.lives = 2;
                shop.Purchase();
                Assert.Equal(4000, stats.exp);
                Assert.Equal(3, stats.lives);

                //Dracoda buys Fire Breath, then its damage
                Player dracoda = game.LoadChar(8, PlayerIndex.One, Get<TextureLists>(game, "texList").extraPlayerTexs);
                BulletManager bullets = Get<BulletManager>(dracoda, "bulletManager");
                shop = Get<ShopMenu>(dracoda, "shopMenu");
                // Dracoda's shop is opened on p1's stats, which still hold 4000 experience.
                shop.Open(bullets, stats);
                // Each button is held and released around a direct call to Controls, with no
                // frames run, so every press is read once: two Rights reach the second attack, A
                // buys it, Down moves to its damage, and A raises it.
                foreach (int button in new[] { TestPads.DPadRight, TestPads.DPadRight, TestPads.A, TestPads.DPadDown, TestPads.A })
                {
                    TestPads.Hold(0, button, true);
                    shop.Controls();
                    TestPads.Hold(0, button, false);
                    shop.Controls();
                }
                Assert.Equal(2, bullets.AtkList.GetMaxAttributes[1].damageLvl);
                // The damage in the attack's attributes must equal Damage() of the first bullet
                // GetBullet makes for that attack.
                Assert.Equal(bullets.AtkList.GetAtkAttributes.GetAttribute(1).damage, bullets.AtkList.GetBullet(1, Vector2.Zero, 0)[0].Damage());
            }
        }
    }
}
