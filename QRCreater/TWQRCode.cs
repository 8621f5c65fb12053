/*
 * Encodes content with the ThoughtWorks encoder in byte mode at error correction H, first at fixed
 * version 6 and, if that throws, again with version 0. Size scales each module in pixels and
 * defaults to 4.
 */
using System;
using ThoughtWorks.QRCode.Codec;
using System.Drawing;
using ThoughtWorks.QRCode;

namespace QRCreater
{
    class TWQRCode : IQRCode
    {
        private int size = 0;

        public Image CreateImgFile(string content)
        {
            // Version 6 keeps the symbol size the same for text that fits it; longer text takes
            // the smallest version that holds it (0). Size is the module scale in pixels.
            try
            {
                return Create(content, QRCodeEncoder.ENCODE_MODE.BYTE, QRCodeEncoder.ERROR_CORRECTION.H, 6, Size);
            }
            catch (Exception)
            {
                return Create(content, QRCodeEncoder.ENCODE_MODE.BYTE, QRCodeEncoder.ERROR_CORRECTION.H, 0, Size);
            }
        }

        public Image Create(string content, QRCodeEncoder.ENCODE_MODE mode, QRCodeEncoder.ERROR_CORRECTION level, int version, int scale)
        {
            QRCodeEncoder encoder = new QRCodeEncoder
            {
                QRCodeEncodeMode = mode,
                QRCodeScale = scale,
                QRCodeVersion = version,
                QRCodeErrorCorrect = level
            };
            // A new encoder is built for each call, so settings from one call do not carry over to
            // the next.
            return encoder.Encode(content);
        }

        #region Properties
        public int Size
        {
            get
            {
                // 0 means unset and reads as 4, so setting Size to 0 restores the default.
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

        #endregion
    }
}
