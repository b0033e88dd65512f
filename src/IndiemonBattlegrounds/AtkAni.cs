/*
 * Plays a short sprite animation at a screen position for one of three effects: an element attack
 * drawn from one 125-pixel-tall row of the sprite sheet, a fading void-attack banner, or a
 * drifting reduced-damage marker. Attack, VoidAtk or reduceDamage starts an effect by setting
 * count to 1. Attacking must then be called once per frame to advance it, and Draw shows the
 * current frame while count is non-zero.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Sample {
    class AtkAni {

        Texture2D atkTex;
        SoundBank soundbank;
        Vector2 position = new Vector2(0, 0);
        Rectangle rect = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// count is the frame counter of the running effect, with 0 meaning idle; transition is the
        /// gray and alpha value of the draw tint, which stays 255 except during a void attack.
        /// </summary>
        int count = 0, transition = 255;
        bool voidAtk = false, reducedDamage = false;

        public AtkAni(Texture2D atkTex, SoundBank soundbank) {
            this.atkTex = atkTex;
            this.soundbank = soundbank;
        }

        /// <summary>
        /// Each element picks the sheet row at Y = 125 times its index and starts on frame X = 0;
        /// an element string that matches none keeps the previous rect.
        /// </summary>
        public void Attack(Vector2 position, String element) {
            count = 1;
            this.position = position;
            if (element.Equals("Leaf")) {
                rect = new Rectangle(0, 0, 125, 125);
            } else if (element.Equals("Shadow")) {
                rect = new Rectangle(0, 125, 125, 125);
            } else if (element.Equals("Air")) {
                rect = new Rectangle(0, 250, 125, 125);
            } else if (element.Equals("Stone")) {
                rect = new Rectangle(0, 375, 125, 125);
            } else if (element.Equals("Thunder")) {
                rect = new Rectangle(0, 500, 125, 125);
            } else if (element.Equals("Neutral")) {
                rect = new Rectangle(0, 625, 125, 125);
            } else if (element.Equals("Aqua")) {
                rect = new Rectangle(0, 750, 125, 125);
            } else if (element.Equals("Flame")) {
                rect = new Rectangle(0, 875, 125, 125);
            }
        }
        public void VoidAtk(Vector2 position) {
            count = 1;
            voidAtk = true;
            transition = 0;
            this.position = position;
            rect = new Rectangle(0, 1000, 146, 57);
        }

        public void reduceDamage(Vector2 position) {
            count = 1;
            reducedDamage = true;
            this.position = new Vector2(position.X, position.Y - 30);
            rect = new Rectangle(146, 1000, 75, 57);
        }

        public bool Attacking() {

            if (count != 0) {

                count++;

                if (reducedDamage) {
                    if (count == 2)
                        soundbank.PlayCue("reduce");
                    // count is already 2 on the first Attacking call, so the marker slides down
                    // 1.2 pixels on 18 frames, 21.6 pixels in all, then holds until count passes
                    // 60.
                    if (count < 20) {
                        position.Y += 1.2f;
                    } else if (count > 60) {
                        count = 0;
                        reducedDamage = false;
                    }
                } else if (voidAtk) {
                    // Fades in by 15 on counts 2 to 19, reaching 270, holds there, then fades out
                    // from count 61 until the reset at 81.
                    if (count < 20) {
                        transition += 15;
                    } else if (count > 60) {
                        transition -= 15;
                    }
                    if (count > 80) {
                        count = 0;
                        voidAtk = false;
                        transition = 255;
                    }
                } else {
                    // Steps to the next 125-pixel frame every fifth count and stops on the fourth
                    // frame at X 375: counts 5, 10 and 15 give 125, 250 and 375, so the hit cue at
                    // count 30 plays once and the effect ends at count 51.
                    if (count % 5 == 0 && rect.X != 375) {
                        rect.X += 125;
                    }
                    if (count > 50) {
                        count = 0;
                    }
                    if (count == 30 && rect.X == 375)
                        soundbank.PlayCue("hit");
                }
            }

            // True while an effect is still running.
            return count == 0 ? false : true;
        }

        public void Draw(SpriteBatch sb) {
                   
            Color draw = new Color(transition, transition, transition, transition);

            if (count != 0)
                sb.Draw(atkTex, position, rect, draw);
        }
    }
}
