/*
 * Tracks every live player bullet for one chosen character. The constructor picks an attack list
 * by index; MakeBullet paces shots and spends ammo before adding the attack list's bullets. Update
 * moves the bullets and removes each one that expires, hits a wall or hits a zombie, and HitZombie
 * applies damage, experience, blood, item drops and sounds. Hit experience builds up in a counter
 * that CollectEXP drains, while kill experience goes straight into PlayerStats. Drawing is split
 * around a y value so bullets layer with the player, and a fading banner marks weapon switches.
 */
#region Using Statements
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace ZombiePixels4
{
    class BulletManager
    {
        /// <summary>
        /// Bullets are added only in MakeBullet and removed only in Update.
        /// </summary>
        List<Bullet> bullets = new List<Bullet>();
        BloodManager bloodManager;
        /// <summary>
        /// Counts MakeBullet calls since the last shot. It advances only while the current slot has
        /// ammo or unlimited ammo (-1).
        /// </summary>
        int atkTimer = 0;
        /// <summary>
        /// Index of the selected slot. Both WeaponSwitch overloads keep it in 0–2.
        /// </summary>
        int atkNum = 0;
        ZombiePixels4.AtkLists.AtkList atkList;
        /// <summary>
        /// Experience from hits, waiting for CollectEXP to hand it out and reset it.
        /// </summary>
        int expCollected = 0;
        int numSelect;
        SoundBank soundbank;
        /// <summary>
        /// -1 means no switch banner is showing. Setting it to 0 starts the banner, and
        /// DrawSwitchWeapon raises it by 3 per call until it passes 70.
        /// </summary>
        int weaponChange = -1;
        /// <summary>
        /// Last id given to a bullet. Ids wrap from maxbulletNum back to minbulletNum, as
        /// MakeBullet shows.
        /// </summary>
        int bulletNum = 0;
        int minbulletNum = 0;
        int maxbulletNum = 200;

        public BulletManager(int numSelect, Texture2D[] atkTexs, Texture2D[] afterEffectTexs, Texture2D bloodTex, Texture2D bloodTex2, SoundBank soundbank)
        {
            bloodManager = new BloodManager(bloodTex);
            bloodManager.SetTex2(bloodTex2);
            this.numSelect = numSelect;
            this.soundbank = soundbank;
            // numSelect must be 0–11. Any other value leaves atkList null, and the first method
            // that reads it throws NullReferenceException.
            if (numSelect == 0) atkList = new ZombiePixels4.AtkLists.AtkListFairde(atkTexs, afterEffectTexs);
            else if (numSelect == 1) atkList = new ZombiePixels4.AtkLists.AtkListNimbastorm(atkTexs, afterEffectTexs);
            else if (numSelect == 2) atkList = new ZombiePixels4.AtkLists.AtkListFolja(atkTexs, afterEffectTexs);
            else if (numSelect == 3) atkList = new ZombiePixels4.AtkLists.AtkListVarleaf(atkTexs, afterEffectTexs);
            else if (numSelect == 4) atkList = new ZombiePixels4.AtkLists.AtkListOptogo(atkTexs, afterEffectTexs);
            else if (numSelect == 5) atkList = new ZombiePixels4.AtkLists.AtkListSeaweed(atkTexs, afterEffectTexs);
            else if (numSelect == 6) atkList = new ZombiePixels4.AtkLists.AtkListMuskashroom(atkTexs, afterEffectTexs);
            else if (numSelect == 7) atkList = new ZombiePixels4.AtkLists.AtkListArmahive(atkTexs, afterEffectTexs);
            else if (numSelect == 8) atkList = new ZombiePixels4.AtkLists.AtkListDracoda(atkTexs, afterEffectTexs);
            else if (numSelect == 9) atkList = new ZombiePixels4.AtkLists.AtkListRabbidusk(atkTexs, afterEffectTexs);
            else if (numSelect == 10) atkList = new ZombiePixels4.AtkLists.AtkListAbsor(atkTexs, afterEffectTexs);
            else if (numSelect == 11) atkList = new ZombiePixels4.AtkLists.AtkListAnchetomb(atkTexs, afterEffectTexs);
        }
        public ZombiePixels4.AtkLists.AtkList AtkList
        {
            get { return atkList; }
            set { atkList = value; }
        }
        public void Update(List<Rectangle> rects, List<Vector2> rectPos, Vector2 playerMoveVel, ZombieManager zombieManager, PlayerStats pStats)
        {
            // Blood and bullets are both shifted by playerMoveVel, so they keep their place in a
            // world that scrolls with the player.
            bloodManager.Update(playerMoveVel);
            for (int i = 0; i < bullets.Count; i++)
            {
                bullets[i].Update();
                bullets[i].GetPosition += playerMoveVel;
                // The checks short-circuit. An expired bullet is never tested, and a bullet that
                // hits a wall this frame deals no zombie damage.
                if (bullets[i].Kill() || BulletHitWall(rects, rectPos, bullets[i]) || HitZombie(bullets[i], pStats, zombieManager))
                {
                    bullets.RemoveAt(i);
                    // Step back so the element shifted into slot i is not skipped.
                    i--;
                }
            }
        }
        public bool BulletHitWall(List<Rectangle> rects, List<Vector2> rectPos, Bullet b)
        {
            // Places the bullet's texture in world space: move it so the origin sits at 0, rotate
            // about it, then move it to position plus a third of the texture size. The box built
            // below is two thirds of the texture, so a 30×30 texture gives a 20×20 box offset by
            // (10, 10).
            Matrix transform = Matrix.CreateTranslation(new Vector3(-b.GetOrigin(), 0)) *
                       Matrix.CreateRotationZ(b.GetRotation()) *
                       Matrix.CreateTranslation(new Vector3(b.GetPosition + new Vector2(b.GetTexWidth() / 3, b.GetTexHeight() / 3), 0));
            Rectangle r = CalculateBoundingRectangle(
                new Rectangle(0,
                              0, b.GetTexWidth() - b.GetTexWidth() / 3, b.GetTexHeight() - b.GetTexHeight() / 3),
                              transform);
            for (int i = 0; i < rects.Count; i++)
            {
                // The margins make a wall count only when it reaches more than 20 units past the
                // box's left and top edges and more than 5 units inside its right and bottom
                // edges, so grazing contact is ignored.
                if (rectPos[i].X < r.X + r.Width - 5 && rectPos[i].X + rects[i].Width > r.X + 20 && rectPos[i].Y < r.Y + r.Height - 5 && rectPos[i].Y + rects[i].Height > r.Y + 20)
                    return true;
            }
            return false;
        }
        public void SetBulletNums(int bulletNum, int maxbulletNum)
        {
            // bulletNum restarts here and also becomes the lower bound that ids wrap back to.
            this.bulletNum = bulletNum;
            minbulletNum = bulletNum;
            this.maxbulletNum = maxbulletNum;
        }
        public bool HitZombie(Bullet b, PlayerStats pStats, ZombieManager zombieManager)
        {
            // A bullet that reports no live damage ignores zombies and is never removed by this
            // check.
            if (!b.AliveDamage())
                return false;
            Matrix transform = Matrix.CreateTranslation(new Vector3(-b.GetOrigin(), 0)) *
                       Matrix.CreateRotationZ(b.GetRotation()) *
                       Matrix.CreateTranslation(new Vector3(b.GetPosition + new Vector2(b.GetTexWidth() / 3, b.GetTexHeight() / 3), 0));
            // Same box as BulletHitWall, but the test below uses no margins.
            Rectangle r = CalculateBoundingRectangle(
                new Rectangle(0,
                              0, b.GetTexWidth() - b.GetTexWidth() / 3, b.GetTexHeight() - b.GetTexHeight() / 3),
                              transform);
            bool returnBool = false;
            // One bullet can damage every overlapping zombie in the same frame; the loop does not
            // stop at the first hit.
            for (int i = 0; i < zombieManager.Zombies.Count; i++)
            {
                if (zombieManager.Zombies[i].GetPosition.X < r.X + r.Width && zombieManager.Zombies[i].GetPosition.X + zombieManager.Zombies[i].GetRectCol().Width > r.X &&
                zombieManager.Zombies[i].GetPosition.Y < r.Y + r.Height && zombieManager.Zombies[i].GetPosition.Y + zombieManager.Zombies[i].GetRectCol().Height > r.Y)
                {
                    // Each zombie decides from the bullet id whether this bullet may hit it.
                    if (zombieManager.Zombies[i].CanHit(b.GetBulletNum()))
                    {
                        zombieManager.Zombies[i].GetHealth -= b.Damage();
                        // With expGain 1, each hit adds 3 to the pending pool, and a kill adds
                        // another 11 straight to pStats.exp.
                        expCollected += 2 + pStats.expGain;
                        if (zombieManager.Zombies[i].GetHealth <= 0)
                        {
                            pStats.exp += 10 + pStats.expGain;
                            bloodManager.CreateBlood(zombieManager.Zombies[i].GetCenter());
                            zombieManager.PossibleItemCreate(zombieManager.Zombies[i].GetCenter());
                            // Removing the zombie and stepping i back keeps the next zombie from
                            // being skipped. Blood and the item drop use the center read before
                            // the removal.
                            zombieManager.Zombies.RemoveAt(i);
                            i--;
                            soundbank.PlayCue("Kill");
                        }
                        else
                        {
                            zombieManager.Zombies[i].FlashRed();
                            bloodManager.CreateBlood2(zombieManager.Zombies[i].GetCenter());
                            soundbank.PlayCue("Hit");
                        }
                        // Only bullets that die on impact are removed; others pass through and
                        // keep flying.
                        if (b.KillFromImpact())
                            returnBool = true;
                    }
                }
            }
            return returnBool;
        }
        /// <summary>
        /// Returns the axis-aligned box that encloses the rectangle after the transform. For a
        /// 20×10 rectangle rotated by π/2 that box is 10×20. The int casts truncate the edges and
        /// the size.
        /// </summary>
        public static Rectangle CalculateBoundingRectangle(Rectangle rectangle,
                                                            Matrix transform)
        {
            // Get all four corners in local space
            Vector2 leftTop = new Vector2(rectangle.Left, rectangle.Top);
            Vector2 rightTop = new Vector2(rectangle.Right, rectangle.Top);
            Vector2 leftBottom = new Vector2(rectangle.Left, rectangle.Bottom);
            Vector2 rightBottom = new Vector2(rectangle.Right, rectangle.Bottom);

            // Transform all four corners into work space
            Vector2.Transform(ref leftTop, ref transform, out leftTop);
            Vector2.Transform(ref rightTop, ref transform, out rightTop);
            Vector2.Transform(ref leftBottom, ref transform, out leftBottom);
            Vector2.Transform(ref rightBottom, ref transform, out rightBottom);

            // Find the minimum and maximum extents of the rectangle in world space
            Vector2 min = Vector2.Min(Vector2.Min(leftTop, rightTop),
                                      Vector2.Min(leftBottom, rightBottom));
            Vector2 max = Vector2.Max(Vector2.Max(leftTop, rightTop),
                                      Vector2.Max(leftBottom, rightBottom));

            // Return that as a rectangle
            return new Rectangle((int)min.X, (int)min.Y, (int)(max.X - min.X), (int)(max.Y - min.Y));
        }
        public void AddAmmo()
        {
            // Only slots 1 and 2 gain ammo, each by its MaxEP and only if unlocked; slot 0 never
            // changes here.
            if (atkList.GetMaxAttributes[1].unlocked)
                atkList.GetAtkAttributes.GetAttribute(1).ammo += atkList.GetAtkAttributes.GetAttribute(1).MaxEP;
            if (atkList.GetMaxAttributes[2].unlocked)
                atkList.GetAtkAttributes.GetAttribute(2).ammo += atkList.GetAtkAttributes.GetAttribute(2).MaxEP;
        }
        public void WeaponSwitch()
        {
            int temp = atkNum;
            // Cycles 0→1→2→0, skipping locked slots. At least one slot must be unlocked, or the
            // loop below never ends.
            atkNum++;
            if (atkNum > 2)
                atkNum = 0;
            while (!atkList.GetMaxAttributes[atkNum].unlocked)
            {
                atkNum++;
                if (atkNum > 2)
                    atkNum = 0;
            }
            // The banner starts only when the slot actually changed, so with a single unlocked
            // slot nothing shows.
            if (temp != atkNum)
                weaponChange = 0;

        }
        public void WeaponSwitch(int num)
        {
            // num must be a valid index into GetMaxAttributes. A locked or already selected slot
            // leaves the state unchanged.
            if (atkList.GetMaxAttributes[num].unlocked && atkNum != num)
            {
                atkNum = num;
                weaponChange = 0;
            }
        }
        public int GetCurrentAmmo()
        {
            return atkList.GetAtkAttributes.GetAttribute(atkNum).ammo;
        }
        public int CollectEXP()
        {
            int temp = expCollected;
            expCollected = 0;
            return temp;
        }
        public void MakeBullet(Vector2 position, float rotation, Vector2 direction)
        {
            // -1 is treated as unlimited ammo. At 0 the timer freezes and nothing fires.
            if (GetCurrentAmmo() > 0 || GetCurrentAmmo() == -1)
            {
                atkTimer++;
                // Fires on the call after the timer passes MaxTime, that is, every reload + 1
                // calls. After a switch, the new slot picks up the timer where the old one left
                // it.
                if (atkTimer > atkList.MaxTime(atkNum))
                {
                    atkTimer = 0;
                    soundbank.PlayCue("Shoot");
                    if (GetCurrentAmmo() != -1)
                    {
                        // Ammo drops by the slot's atkBullets, not by the number of bullets
                        // GetBullet returns, and is clamped at 0. With 3 ammo and atkBullets 2,
                        // one shot leaves 1 and the next leaves 0.
                        atkList.GetAtkAttributes.GetAttribute(atkNum).ammo -= atkList.GetAtkAttributes.GetAttribute(atkNum).atkBullets;
                        if (atkList.GetAtkAttributes.GetAttribute(atkNum).ammo < 0)
                            atkList.GetAtkAttributes.GetAttribute(atkNum).ammo = 0;
                    }
                    List<Bullet> tempList = atkList.GetBullet(atkNum, position, rotation);
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        // Ids are incremented before use, so with the defaults 0 and 200 the first
                        // bullet gets 1. After 200 the next bullet gets 0, then 1 again.
                        bulletNum++;
                        if (bulletNum > maxbulletNum)
                            bulletNum = minbulletNum;
                        tempList[i].SetBulletNum(bulletNum);
                        bullets.Add(tempList[i]);
                    }
                }
            }
        }
        public void DrawBehind(SpriteBatch sb, float centerY)
        {
            // DrawBehind and DrawFront split the list with opposite tests, so each bullet is drawn
            // once per frame when both are called. A bullet exactly at centerY goes to DrawBehind.
            for (int i = 0; i < bullets.Count; i++)
                if (centerY >= bullets[i].GetCenter().Y || bullets[i].ForceDrawUnder()) bullets[i].Draw(sb);
        }
        public void DrawSwitchWeapon(SpriteBatch sb, Vector2 center, Texture2D weaponTex)
        {
            if (weaponChange != -1)
            {
                // The source row is 123 pixels per character and 41 per slot, 225 wide. The banner
                // sits 20 units plus weaponChange above center, and each colour channel is 255 -
                // (weaponChange - 10)·4, falling to 19 at the last drawn value, 69.
                sb.Draw(weaponTex, new Vector2(center.X, center.Y - 20 - weaponChange), new Rectangle(0, 123 * numSelect + atkNum *  41, 225, 41), new Color(255 - (weaponChange - 10) * 4, 255 - (weaponChange - 10) * 4, 255 - (weaponChange - 10) * 4, 255 - (weaponChange - 10) * 4));
                weaponChange += 3;
                // The values 0, 3, … 69 are drawn, 24 frames in all, before the banner resets to
                // -1.
                if (weaponChange > 60+10)
                    weaponChange = -1;
            }
        }
        public void DrawFront(SpriteBatch sb, float centerY)
        {
            // Blood is drawn first so the front bullets cover it.
            bloodManager.Draw(sb);
            for (int i = 0; i < bullets.Count; i++)
                if (centerY < bullets[i].GetCenter().Y && !bullets[i].ForceDrawUnder()) bullets[i].Draw(sb);
        }
    }
}
