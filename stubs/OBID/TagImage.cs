// Part of the stand-in for FEIG's SDK: the emulated tag's memory. The file named by NFC_TAG holds
// one block a line, 8 hex digits, byte 0 first; a missing line reads as 00000000. The stand-in
// for cr95hf.dll (stubs/cr95hf.c) reads and writes the same file.
using System;
using System.IO;

namespace OBID
{
    internal static class TagImage
    {
        public const int Blocks = 128;

        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("NFC_TAG"); }
        }

        public static bool Present
        {
            get { return !string.IsNullOrEmpty(FilePath) && File.Exists(FilePath); }
        }

        public static byte[] Read(int block)
        {
            return Load()[block];
        }

        /// <summary>Replaces one block and saves the file at once.</summary>
        public static void Write(int block, byte[] value)
        {
            byte[][] memory = Load();
            Array.Copy(value, memory[block], 4);
            string[] lines = new string[Blocks];
            for (int i = 0; i < Blocks; i++)
            {
                lines[i] = BitConverter.ToString(memory[i]).Replace("-", "");
            }
            File.WriteAllLines(FilePath, lines);
        }

        private static byte[][] Load()
        {
            string[] lines = File.ReadAllLines(FilePath);
            byte[][] memory = new byte[Blocks][];
            for (int i = 0; i < Blocks; i++)
            {
                memory[i] = new byte[4];
                string line = i < lines.Length ? lines[i].Trim() : "";
                for (int j = 0; j < 4 && line.Length >= 2 * j + 2; j++)
                {
                    memory[i][j] = Convert.ToByte(line.Substring(2 * j, 2), 16);
                }
            }
            return memory;
        }
    }
}
