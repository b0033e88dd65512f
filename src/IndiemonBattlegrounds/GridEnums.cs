using System;

namespace Sample
{
    //The sides of a tile, as indexes of IndiemonTile.Atk
    public enum GridValue
    {
        /// <summary>
        /// Order matters: Up to Left are indexes 0 to 3, which also pick spikeTex[0..3].
        /// </summary>
        Up,
        Right,
        Down,
        Left
    }

    //The textures Battle passes to Grid, in the order of Game1's battleTextures
    public enum TexSwitch
    {
        cardGrid,
        background,
        board,
        enemyGrid,
        iconFire,
        iconThunder,
        atkAni,
        handBox
    }
}
