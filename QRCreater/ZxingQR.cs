/*
 * Renders content with ZXing.Net's BarcodeWriter as a square QR image whose side in pixels is Size
 * × 50, using UTF-8, error correction H and a one-module margin.
 */
using ZXing;
using System.Drawing;
using ZXing.QrCode.Internal;
using ZXing.QrCode;

namespace QRCreater
{
    public class ZxingQR : IQRCode
    {
        /// <summary>
        /// 宽度值系数. 图片宽度为 size * 50
        /// </summary>
        private int size = 0;
        public Image CreateImgFile(string content)
        {
            // With the default Size of 4, this requests a 200 × 200 image.
            return GetImage(content, Size * 50);
        }

        /// <summary>
        /// 創建 指定大小的QR code圖片
        /// </summary>
        /// <param name="content"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public Image GetImage(string content, int size)
        {
            // Here size is the pixel width and height, not the multiplier; the parameter hides the
            // field of the same name.
            QrCodeEncodingOptions options = new QrCodeEncodingOptions
            {
                DisableECI = false,
                CharacterSet = "UTF-8",  //设置内容编码
                Width = size,//设置二维码的宽度和高度
                Height = size,
                ErrorCorrection = ErrorCorrectionLevel.H,//设置二维码的纠错级别（错误修正容量），设置为高，可以使图片在可能有遮挡和破损的情况下还能扫描
                Margin = 1 //画布空白边距
            };
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = options
            };
            return writer.Write(content);
        }

        #region Properties

        public int Size
        {
            get
            {
                // 0 means unset and reads as 4, so the default image is 200 px wide.
                if(size == 0)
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
