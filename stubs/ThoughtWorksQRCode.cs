// Stand-in for ThoughtWorks.QRCode, which no registry here serves: only the members that QRCreater's
// TWQRCode calls. The encoding is handed on to ZXing.Net, which picks the mode itself (byte mode for
// most text, numeric or alphanumeric where the text allows), so QRCodeEncodeMode is kept but not read.
using System.Collections.Generic;
using System.Drawing;
using Gma.QrCodeNet.Encoding.Windows.Render;
using ZXing;
using ZXing.QrCode.Internal;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE
        {
            BYTE
        }

        /// <summary>
        /// The level's value is ZXing's bit pattern for it.
        /// </summary>
        public enum ERROR_CORRECTION
        {
            H = 2
        }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }

        public int QRCodeScale { get; set; }

        public int QRCodeVersion { get; set; }

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        /// <summary>
        /// Encodes the text as UTF-8 in QRCodeVersion (0: the smallest that holds it), QRCodeScale pixels
        /// a module with a light border of one module; text that does not fit the version throws
        /// ZXing's WriterException.
        /// </summary>
        public Bitmap Encode(string content)
        {
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.CHARACTER_SET, "UTF-8" } };
            if (QRCodeVersion > 0)
            {
                hints[EncodeHintType.QR_VERSION] = QRCodeVersion;
            }
            var code = Encoder.encode(content, ErrorCorrectionLevel.forBits((int)QRCodeErrorCorrect), hints);
            return GraphicsRenderer.Draw(code.Matrix, QRCodeScale, 1, Brushes.Black, Brushes.White);
        }
    }
}
