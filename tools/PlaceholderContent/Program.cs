// Build step: writes blank placeholder content for the art, music, sounds and fonts that a
// program's code asks for (the originals are missing). It reads the program's source files
// for Content.Load<Texture2D|SpriteFont|Song>("name") and PlayCue("name"), and writes into
// the program's Content folder:
//  - a flat-coloured texture .xnb for every texture name (sizes from the program's size list),
//  - a SpriteFont .xnb rasterised from DejaVu Sans for every font name,
//  - a Song .xnb pointing at one silent Ogg Vorbis file for every song name,
//  - the XACT files AudioEngine.xgs, Wave Bank.xwb and Sound Bank.xsb, with a silent
//    sound for every cue name.
// Usage: PlaceholderContent <Content folder> <size list> <source files...>
// The size list holds lines "WIDTHxHEIGHT name" for textures whose size the code needs, and for a
// texture whose pixels the code reads (a collision map) "WIDTHxHEIGHT name | x,y,w,h=r,g,b ...":
// rectangles of the colours the code looks for, over the flat colour.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using StbTrueTypeSharp;

namespace PlaceholderContent
{
    /// <summary>
    /// Runs as a single pass from Main. The source text is scanned with regular expressions, and
    /// the names found go into sorted sets, so the output order does not depend on the order of the
    /// files. Each set then drives one writer. The texture, font and song writers all go through
    /// WriteXnb, which writes the shared header and reader table. WriteXact writes three binary
    /// files by hand, with each fixed offset computed from the byte counts written before it. The
    /// size and area maps are read first and used only by the texture writer.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Used for both width and height of any texture that the size list does not name.
        /// </summary>
        const int DefaultSize = 64;
        /// <summary>
        /// The same pixel height goes to the glyph baker and to the vertical metrics, so the line
        /// spacing matches the baked glyphs.
        /// </summary>
        const float FontPixels = 18;
        const string FontFile = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
        /// <summary>
        /// Copied once into the content root and shared by every song.
        /// </summary>
        const string SilenceFile = "silence.ogg";

        static int Main(string[] args)
        {
            string contentDir = args[0];
            var areas = new Dictionary<string, string>();
            // ReadSizes also fills areas, so the paint map is ready before any texture is written.
            Dictionary<string, int[]> sizes = ReadSizes(args[1], areas);

            string code = string.Concat(args.Skip(2).Select(File.ReadAllText));
            var textures = new SortedSet<string>();
            var fonts = new SortedSet<string>();
            var songs = new SortedSet<string>();
            // Matches only plain or verbatim string literals. A load with a variable name, or of
            // any other type than the three below, is ignored, and duplicate names collapse in the
            // sets.
            foreach (Match m in Regex.Matches(code, @"Content\.Load<(\w+)>\(@?""([^""]*)""\)"))
            {
                string name = m.Groups[2].Value;
                if (m.Groups[1].Value == "Texture2D")
                    textures.Add(name);
                else if (m.Groups[1].Value == "SpriteFont")
                    fonts.Add(name);
                else if (m.Groups[1].Value == "Song")
                    songs.Add(name);
            }
            // Both PlayCue and GetCue count as cues. The ordinal order here is also the order of
            // the cue names in the sound bank.
            var cues = new SortedSet<string>(Regex.Matches(code, @"(?:PlayCue|GetCue)\(""([^""]*)""")
                .Select(m => m.Groups[1].Value), StringComparer.Ordinal);

            Directory.CreateDirectory(contentDir);
            foreach (string name in textures)
            {
                int[] size;
                if (!sizes.TryGetValue(name, out size))
                    size = new[] { DefaultSize, DefaultSize };
                string paint;
                // When the texture has no areas, paint stays null, and WriteTexture treats null as
                // no rectangles.
                areas.TryGetValue(name, out paint);
                WriteTexture(AssetPath(contentDir, name), size[0], size[1], FlatColour(name), paint);
            }
            foreach (string name in fonts)
                WriteFont(AssetPath(contentDir, name));
            // The file is copied only if some song needs it and it is not there yet, so a rerun
            // does not fail on an existing file.
            if (songs.Count > 0 && !File.Exists(Path.Combine(contentDir, SilenceFile)))
                File.Copy(Path.Combine(AppContext.BaseDirectory, SilenceFile), Path.Combine(contentDir, SilenceFile));
            foreach (string name in songs)
            {
                // Adds one "../" per slash to climb from the song's subfolder back to the root.
                // For example, "Music\Title" normalises to "Music/Title", which has one slash and
                // gives "../silence.ogg".
                string relative = string.Concat(Enumerable.Repeat("../", NormaliseName(name).Count(c => c == '/'))) + SilenceFile;
                WriteSong(AssetPath(contentDir, name), relative);
            }
            // Called even when there are no cues, so the three XACT files always exist.
            WriteXact(contentDir, cues.ToList());

            Console.WriteLine("PlaceholderContent: {0} textures, {1} fonts, {2} songs, {3} cues in {4}",
                textures.Count, fonts.Count, songs.Count, cues.Count, contentDir);
            return 0;
        }

        static Dictionary<string, int[]> ReadSizes(string file, Dictionary<string, string> areas)
        {
            var sizes = new Dictionary<string, int[]>();
            foreach (string line in File.ReadAllLines(file))
            {
                // The lazy name group stops before " | ". So "320x240 map | 0,0,8,8=255,0,0" gives
                // map the size [320, 240] and the area text "0,0,8,8=255,0,0". Lines that don't
                // fit are skipped, and a later line for the same name replaces an earlier one.
                Match m = Regex.Match(line, @"^(\d+)x(\d+) (.+?)( \| (.*))?$");
                if (!m.Success)
                    continue;
                sizes[m.Groups[3].Value] = new[] { int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value) };
                if (m.Groups[5].Success)
                    areas[m.Groups[3].Value] = m.Groups[5].Value;
            }
            return sizes;
        }

        static string NormaliseName(string name)
        {
            // Backslashes become slashes and runs of slashes collapse, so "a//b" gives "a/b".
            return Regex.Replace(name.Replace('\\', '/'), "/+", "/");
        }

        static string AssetPath(string contentDir, string name)
        {
            string path = Path.Combine(contentDir, NormaliseName(name) + ".xnb");
            // Creates any subfolder that the name implies before the file is written.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return path;
        }

        //One opaque colour per asset, taken from its name
        static byte[] FlatColour(string name)
        {
            // FNV-1a over the name's chars. Each channel is 64 plus a remainder below 160, so it
            // lies in 64..223 and is never black or white.
            uint hash = 2166136261;
            foreach (char c in name)
                hash = (hash ^ c) * 16777619;
            return new byte[] { (byte)(64 + hash % 160), (byte)(64 + (hash >> 8) % 160), (byte)(64 + (hash >> 16) % 160), 255 };
        }

        #region xnb

        const string ReaderPrefix = "Microsoft.Xna.Framework.Content.";

        //An .xnb file for DesktopGL, uncompressed, whose primary object is read by readers[0]
        static void WriteXnb(string path, string[] readers, Action<BinaryWriter> body)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                // Writes the magic and platform letter, then format version 5 and flags 0
                // (uncompressed). The four zero bytes after them hold the file size until it is
                // known.
                writer.Write(Encoding.ASCII.GetBytes("XNBd"));
                writer.Write((byte)5);
                writer.Write((byte)0);
                writer.Write(0);
                writer.Write7BitEncodedInt(readers.Length);
                foreach (string reader in readers)
                {
                    writer.Write(ReaderPrefix + reader);
                    writer.Write(0);
                }
                // There are no shared resources. The 1 is the primary object's type id, which is
                // its reader's index plus one, so here it means readers[0].
                writer.Write7BitEncodedInt(0);
                writer.Write7BitEncodedInt(1);
                body(writer);
                // Offset 6 is just past the magic, version and flags. The size can only be written
                // after the body, since it counts every byte.
                writer.Seek(6, SeekOrigin.Begin);
                writer.Write((int)stream.Length);
                File.WriteAllBytes(path, stream.ToArray());
            }
        }

        static void WriteTextureData(BinaryWriter writer, int width, int height, byte[] pixels)
        {
            // Writes surface format 0, width, height and one mip level, then that level's byte
            // count and its RGBA bytes.
            writer.Write(0);
            writer.Write(width);
            writer.Write(height);
            writer.Write(1);
            writer.Write(pixels.Length);
            writer.Write(pixels);
        }

        static void WriteTexture(string path, int width, int height, byte[] colour, string paint)
        {
            var pixels = new byte[width * height * 4];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = colour[i % 4];
            // Each area has the form x,y,w,h=r,g,b. It is clipped at the right and bottom edges
            // and painted opaque, and a later area overwrites an earlier one where they overlap.
            // For example, on a 4-wide texture, 2,0,5,1=255,0,0 paints only x 2 and 3 of row 0.
            foreach (Match m in Regex.Matches(paint ?? "", @"(\d+),(\d+),(\d+),(\d+)=(\d+),(\d+),(\d+)"))
            {
                int[] v = Enumerable.Range(1, 7).Select(g => int.Parse(m.Groups[g].Value)).ToArray();
                for (int y = v[1]; y < Math.Min(height, v[1] + v[3]); y++)
                    for (int x = v[0]; x < Math.Min(width, v[0] + v[2]); x++)
                        for (int c = 0; c < 4; c++)
                            pixels[(y * width + x) * 4 + c] = (byte)(c < 3 ? v[4 + c] : 255);
            }
            WriteXnb(path, new[] { "Texture2DReader" }, w => WriteTextureData(w, width, height, pixels));
        }

        static unsafe void WriteFont(string path)
        {
            // Bakes chars 32 to 126 into one 512 by 256 alpha atlas.
            const int first = 32, count = 95, texWidth = 512, texHeight = 256;
            byte[] ttf = File.ReadAllBytes(FontFile);
            var alpha = new byte[texWidth * texHeight];
            var chars = new StbTrueType.stbtt_bakedchar[count];
            StbTrueType.stbtt_BakeFontBitmap(ttf, 0, FontPixels, alpha, texWidth, texHeight, first, count, chars);
            float* metrics = stackalloc float[3];
            fixed (byte* data = ttf)
                StbTrueType.stbtt_GetScaledFontVMetrics(data, 0, FontPixels, &metrics[0], &metrics[1], &metrics[2]);
            // The descent comes back below zero, which is why the line spacing subtracts it.
            float ascent = metrics[0], descent = metrics[1], lineGap = metrics[2];

            //Premultiplied white
            var pixels = new byte[texWidth * texHeight * 4];
            for (int i = 0; i < alpha.Length; i++)
                pixels[i * 4] = pixels[i * 4 + 1] = pixels[i * 4 + 2] = pixels[i * 4 + 3] = alpha[i];

            // The type ids in the body are these indexes plus one: 2 is the texture, 3 the
            // rectangle list, 5 the char list and 7 the Vector3 list.
            string[] readers = { "SpriteFontReader", "Texture2DReader",
                "ListReader`1[[Microsoft.Xna.Framework.Rectangle, Microsoft.Xna.Framework]]", "RectangleReader",
                "ListReader`1[[System.Char, mscorlib]]", "CharReader",
                "ListReader`1[[Microsoft.Xna.Framework.Vector3, Microsoft.Xna.Framework]]", "Vector3Reader" };
            WriteXnb(path, readers, w =>
            {
                w.Write7BitEncodedInt(2);
                WriteTextureData(w, texWidth, texHeight, pixels);
                w.Write7BitEncodedInt(3);
                w.Write(count);
                foreach (var c in chars)
                {
                    // Glyph rectangles: each baked box's position and size in the atlas.
                    w.Write((int)c.x0); w.Write((int)c.y0); w.Write(c.x1 - c.x0); w.Write(c.y1 - c.y0);
                }
                w.Write7BitEncodedInt(3);
                w.Write(count);
                foreach (var c in chars)
                {
                    // Cropping rectangles. Here yoff is the glyph's top relative to the baseline,
                    // so ascent plus yoff measures down from the line top. For example, with
                    // ascent 14 and yoff -13, the glyph starts one pixel down.
                    w.Write(0); w.Write((int)Math.Round(ascent + c.yoff)); w.Write(c.x1 - c.x0); w.Write(c.y1 - c.y0);
                }
                w.Write7BitEncodedInt(5);
                w.Write(count);
                // Each code is below 128, so one byte is its whole UTF-8 encoding.
                for (int i = 0; i < count; i++)
                    w.Write((byte)(first + i));
                // Writes the line spacing, rounded up, then zero extra spacing between chars.
                w.Write((int)Math.Ceiling(ascent - descent + lineGap));
                w.Write(0f);
                w.Write7BitEncodedInt(7);
                w.Write(count);
                foreach (var c in chars)
                {
                    // Kerning is written as left bearing, width and right bearing, and the three
                    // add up to the glyph's advance.
                    w.Write(c.xoff); w.Write((float)(c.x1 - c.x0)); w.Write(c.xadvance - c.xoff - (c.x1 - c.x0));
                }
                // Declares a default char, '?', for chars outside 32 to 126.
                w.Write(true);
                w.Write((byte)'?');
            });
        }

        static void WriteSong(string path, string oggFile)
        {
            WriteXnb(path, new[] { "SongReader", "Int32Reader" }, w =>
            {
                // Writes the Ogg path relative to this .xnb, then an Int32 object (type id 2)
                // holding 1000.
                w.Write(oggFile);
                w.Write7BitEncodedInt(2);
                w.Write(1000);
            });
        }

        #endregion

        #region XACT

        //Magic, tool version, format version, crc, last modified and platform
        static void WriteXactHeader(BinaryWriter writer, string magic, ushort formatVersion, byte platform)
        {
            // These fields make a 19-byte header, and the offsets written after it count from the
            // start of the file.
            writer.Write(Encoding.ASCII.GetBytes(magic));
            writer.Write((ushort)46);
            writer.Write(formatVersion);
            writer.Write((ushort)0);
            writer.Write(0L);
            writer.Write(platform);
        }

        //XACT files as MonoGame's Audio/Xact readers read them: one category, no variables,
        //one wave bank holding a tenth of a second of silence, and one simple cue a name
        static void WriteXact(string contentDir, List<string> cues)
        {
            const string waveBankName = "Wave Bank";

            // After the 19-byte header, seven ushorts and eleven ints end at 77, where the
            // category starts. Its ten bytes run to 87, and "Global\0" then fills 87 to 94. With
            // no variables, the variable offset equals the category-names offset, and the variable
            // names start at the end of the file.
            using (var writer = new BinaryWriter(File.Create(Path.Combine(contentDir, "AudioEngine.xgs"))))
            {
                WriteXactHeader(writer, "XGSF", 42, 3);
                writer.Write((ushort)1);  //categories
                writer.Write((ushort)0);  //variables
                writer.Write((ushort)16);
                writer.Write((ushort)16);
                writer.Write((ushort)0);  //rpc curves
                writer.Write((ushort)0);  //dsp presets
                writer.Write((ushort)0);  //dsp parameters
                writer.Write(77);         //categories offset
                writer.Write(87);         //variables offset
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                writer.Write(87);         //category names offset
                writer.Write(94);         //variable names offset
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                writer.Write((byte)255);  //category: max instances
                writer.Write((ushort)0);
                writer.Write((ushort)0);
                writer.Write((byte)0);
                writer.Write((ushort)0);
                writer.Write((byte)0xB4); //volume
                writer.Write((byte)1);
                writer.Write(Encoding.ASCII.GetBytes("Global\0"));
            }

            // 2205 samples is a tenth of a second at 22050 Hz, and at 16-bit mono that is 4410
            // zero bytes.
            const int rate = 22050, samples = rate / 10;
            using (var writer = new BinaryWriter(File.Create(Path.Combine(contentDir, waveBankName + ".xwb"))))
            {
                writer.Write(Encoding.ASCII.GetBytes("WBND"));
                writer.Write(46);
                writer.Write(44);
                // The header takes 52 bytes: the magic, two ints and five offset/length pairs. The
                // bank data at 52 is 84 bytes (flags, entries, a 64-byte name and three ints), the
                // entry metadata at 136 is 24 bytes, and the wave data starts at 160.
                int[] segments = { 52, 84, 136, 24, 0, 0, 0, 0, 160, samples * 2 };
                foreach (int value in segments)
                    writer.Write(value);
                writer.Write(0);          //flags
                writer.Write(1);          //entries
                writer.Write(Encoding.ASCII.GetBytes(waveBankName.PadRight(64, '\0')));
                writer.Write(24);         //metadata size
                writer.Write(0);
                writer.Write(4);
                writer.Write(samples << 4);
                writer.Write(0 | (1 << 2) | (rate << 5) | (2 << 23)); //PCM, mono, 16 bit
                writer.Write(0);
                writer.Write(samples * 2);
                writer.Write(0);
                writer.Write(0);
                writer.Write(new byte[samples * 2]);
            }

            byte[] names = Encoding.UTF8.GetBytes(string.Concat(cues.Select(c => c + "\0")));
            // The header ends at 74 and is followed by the 64-byte wave bank name. Each simple cue
            // takes five bytes and the one sound takes twelve. For example, with three cues the
            // sounds start at 153 and the names at 165.
            int cuesOffset = 74 + 64, soundsOffset = cuesOffset + 5 * cues.Count, namesOffset = soundsOffset + 12;
            using (var writer = new BinaryWriter(File.Create(Path.Combine(contentDir, "Sound Bank.xsb"))))
            {
                WriteXactHeader(writer, "SDBK", 43, 1);
                writer.Write((ushort)cues.Count); //simple cues
                writer.Write((ushort)0);          //complex cues
                writer.Write((ushort)0);
                writer.Write((ushort)cues.Count);
                writer.Write((byte)1);            //wave banks
                writer.Write((ushort)1);          //sounds
                writer.Write((ushort)names.Length);
                writer.Write((ushort)0);
                writer.Write(cuesOffset);
                writer.Write(0);
                writer.Write(namesOffset);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                writer.Write(74);                 //wave bank names offset
                writer.Write(0);
                writer.Write(0);
                writer.Write(soundsOffset);
                writer.Write(Encoding.ASCII.GetBytes(waveBankName.PadRight(64, '\0')));
                foreach (string cue in cues)
                {
                    // Every cue points at the same single sound, so any cue name plays the same
                    // silence.
                    writer.Write((byte)0);
                    writer.Write(soundsOffset);
                }
                writer.Write((byte)0);            //sound: simple
                writer.Write((ushort)0);          //category
                writer.Write((byte)0xB4);         //volume
                writer.Write((short)0);           //pitch
                writer.Write((byte)0);            //priority
                writer.Write((ushort)0);
                writer.Write((ushort)0);          //track
                writer.Write((byte)0);            //wave bank
                // The names are null-terminated and in the same sorted order as the cue records.
                writer.Write(names);
            }
        }

        #endregion
    }
}
