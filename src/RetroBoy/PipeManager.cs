/*
 * Spawns pipes on a timer, moves them and tests them against the bird, scoring pipes passed and
 * tracking a two-stage death: birdDie freezes the pipes, and gameOver follows once a dead bird is
 * below the ground line.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using
System.Collections.Generic;

namespace Sample
{
    class PipeManager
    {
        Texture2D pipeBottomTex;
        List<Pipe> pipes = new List<Pipe>();
        /// <summary>
        /// With counter at 88 and the test counter &gt; 89, the first pipe appears on the second
        /// Update; after each reset to 0 the next comes 90 calls later.
        /// </summary>
        int counter = 88;
        int newPipeCount = 89;
        Random rndGen = new Random();
        bool gameOver = false;
        bool birdDie = false;
        int score = 0;

        public PipeManager(Texture2D pipeTex)
        {
            pipeBottomTex = pipeTex;
        }

        public bool GameOver
        {
            get { return gameOver; }
            set { gameOver = value; }
        }

        public int Score
        {
            get { return score; }
        }

        public bool BirdDie
        {
            get { return birdDie; }
            set { birdDie = value; }
        }

        public void Update(FlappyChar bird, SoundBank soundBank)
        {
            counter++;

            if (counter > newPipeCount)
            {
                counter = 0;
                // Each new pipe gets a Y from 50 to 329.
                int y = rndGen.Next(50, 330);

                pipes.Add(new Pipe(pipeBottomTex, y));
            }

            for (int i = 0; i < pipes.Count; ++i)
            {
                if (!birdDie)
                    pipes[i].Update(false);

                if (!birdDie && pipes[i].hitBird(bird))
                {
                    birdDie = true;

                    soundBank.PlayCue("Die");
                }

                // Scoring is tested even after birdDie is set.
                if (!pipes[i].GotScoreFor && pipes[i].getScore((int)bird.X))
                {
                    score++;

                    soundBank.PlayCue("Coin");
                }

                if (pipes[i].X < -100)
                {
                    pipes.RemoveAt(i);
                    --i;
                }
            }

            // The ground line is 352: a bird at Y 330 with height 30 reaches 360 and is over it.
            // Touching it alive only sets birdDie; gameOver needs a later call while the bird is
            // still below the line.
            if (bird.getBirdRect().Y + bird.getBirdRect().Height > 352)
            {
                if (birdDie)
                    gameOver = true;
                else
                    birdDie = true;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < pipes.Count; ++i)
            {
                pipes[i].Draw(spriteBatch);
            }
        }
    }
}
