using System;
using System.Drawing;
using Aspose.Words.Fields;

namespace ObreVel
{
    /// <summary>
    /// Draws the barcode fields of Word documents as Code 39 symbols (the characters Code 39 cannot
    /// carry are left out).
    /// </summary>
    internal class CustomBarcodeGenerator : IBarcodeGenerator
    {
        private const string Code39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. *$/+%";

        // bar, space, bar ... (9 elements); a set bit is a wide element, read from the highest bit
        private static readonly int[] Code39Patterns =
        {
            0b000110100, 0b100100001, 0b001100001, 0b101100000, 0b000110001, 0b100110000, 0b001110000, 0b000100101, 0b100100100, 0b001100100,
            0b100001001, 0b001001001, 0b101001000, 0b000011001, 0b100011000, 0b001011000, 0b000001101, 0b100001100, 0b001001100, 0b000011100,
            0b100000011, 0b001000011, 0b101000010, 0b000010011, 0b100010010, 0b001010010, 0b000000111, 0b100000110, 0b001000110, 0b000010110,
            0b110000001, 0b011000001, 0b111000000, 0b010010001, 0b110010000, 0b011010000, 0b010000101, 0b110000100, 0b011000100, 0b010010100,
            0b010101000, 0b010100010, 0b010001010, 0b000101010
        };

        private const int Narrow = 2, Wide = 5, Height = 60;

        public Image GetBarcodeImage(BarcodeParameters parameters)
        {
            string value = "*";
            foreach (char c in (parameters.BarcodeValue ?? string.Empty).ToUpperInvariant())
            {
                if (c != '*' && Code39Chars.IndexOf(c) >= 0)
                    value += c;
            }
            value += "*";

            int width = 0;
            foreach (char c in value)
            {
                int pattern = Code39Patterns[Code39Chars.IndexOf(c)];
                for (int i = 8; i >= 0; i--)
                    width += ((pattern >> i) & 1) == 1 ? Wide : Narrow;
                width += Narrow;
            }

            Bitmap bitmap = new Bitmap(width + 2 * Wide, Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                int x = Wide;
                foreach (char c in value)
                {
                    int pattern = Code39Patterns[Code39Chars.IndexOf(c)];
                    for (int i = 8; i >= 0; i--)
                    {
                        int w = ((pattern >> i) & 1) == 1 ? Wide : Narrow;
                        if (i % 2 == 0)
                            graphics.FillRectangle(Brushes.Black, x, 0, w, Height);
                        x += w;
                    }
                    x += Narrow;
                }
            }
            return bitmap;
        }

        public Image GetOldBarcodeImage(BarcodeParameters parameters)
        {
            return GetBarcodeImage(parameters);
        }
    }
}
