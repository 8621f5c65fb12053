/*
 * Renders content with the QrCodeNet encoder at error correction H, at Size pixels per module with
 * a two-module quiet zone, by writing a PNG to memory and loading it back.
 */
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace QRCreater
{
    class NetQR : IQRCode
    {
        private int size = 0;

        public Image CreateImgFile(string content)
        {
            var encoder = new QrEncoder(ErrorCorrectionLevel.H);
            var qrcode = encoder.Encode(content);
            var render = new GraphicsRenderer(new FixedModuleSize(Size, QuietZoneModules.Two), Brushes.Black, Brushes.White);
            Stream ms = new MemoryStream();
            render.WriteToStream(qrcode.Matrix, ImageFormat.Png, ms);
            // Writing leaves the position at the end; the image is read from the start.
            ms.Position = 0;
            // ms is not disposed because an image loaded by Image.FromStream needs its stream
            // while the image is in use.
            return Image.FromStream(ms);
        }

        public int Size
        {
            get
            {
                // 0 means unset, so a Size of 0 reads back as 4.
                if (size == 0)
                {
                    size = 4;
                }

                return size;
            }
            set
            {
                size = value;
            }
        }
    }
}
