// Stand-in for QrCode.Net (Gma.QrCodeNet.Encoding), which no registry here serves: only the members
// that QRCreater's NetQR calls. The encoding is handed on to ZXing.Net; the drawing is done here.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.QrCode.Internal;

namespace Gma.QrCodeNet.Encoding
{
    /// <summary>
    /// The level's value is ZXing's bit pattern for it.
    /// </summary>
    public enum ErrorCorrectionLevel
    {
        H = 2
    }

    public class QrEncoder
    {
        private readonly ErrorCorrectionLevel level;

        public QrEncoder(ErrorCorrectionLevel level)
        {
            this.level = level;
        }

        /// <summary>
        /// Encodes the text as UTF-8 in the smallest version that holds it; Matrix holds the modules.
        /// </summary>
        public QRCode Encode(string content)
        {
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.CHARACTER_SET, "UTF-8" } };
            return ZXing.QrCode.Internal.Encoder.encode(content, ZXing.QrCode.Internal.ErrorCorrectionLevel.forBits((int)level), hints);
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules
    {
        Two = 2
    }

    public class FixedModuleSize
    {
        public FixedModuleSize(int moduleSize, QuietZoneModules quietZone)
        {
            ModuleSize = moduleSize;
            QuietZone = (int)quietZone;
        }

        internal int ModuleSize { get; }

        internal int QuietZone { get; }
    }

    public class GraphicsRenderer
    {
        private readonly FixedModuleSize size;
        private readonly Brush dark;
        private readonly Brush light;

        public GraphicsRenderer(FixedModuleSize size, Brush dark, Brush light)
        {
            this.size = size;
            this.dark = dark;
            this.light = light;
        }

        public void WriteToStream(ByteMatrix matrix, ImageFormat format, Stream stream)
        {
            using (Bitmap image = Draw(matrix, size.ModuleSize, size.QuietZone, dark, light))
            {
                image.Save(stream, format);
            }
        }

        /// <summary>
        /// Draws each module as moduleSize x moduleSize pixels inside a light border of quietZone
        /// modules on every side.
        /// </summary>
        internal static Bitmap Draw(ByteMatrix matrix, int moduleSize, int quietZone, Brush dark, Brush light)
        {
            int width = (matrix.Width + 2 * quietZone) * moduleSize;
            Bitmap image = new Bitmap(width, width);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.FillRectangle(light, 0, 0, width, width);
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, y] == 1)
                        {
                            g.FillRectangle(dark, (x + quietZone) * moduleSize, (y + quietZone) * moduleSize, moduleSize, moduleSize);
                        }
                    }
                }
            }
            return image;
        }
    }
}
