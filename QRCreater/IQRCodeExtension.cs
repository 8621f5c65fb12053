/*
 * Adds logo overlay to any IQRCode: the string overload renders content through the backend first,
 * and both overloads then center the logo with ImageUtility.MergeQrImg; the image overload does
 * not use the backend.
 */
using System.Drawing;

namespace QRCreater
{
    public static class IQRCodeExtension
    {
        public static Image CreateQRCodeWithLogo(this IQRCode code, Image qrcode, Image logo)
        {
            return new ImageUtility().MergeQrImg(qrcode, logo);
        }

        public static Image CreateQRCodeWithLogo(this IQRCode code, string content, Image logo)
        {
            return CreateQRCodeWithLogo(code, code.CreateImgFile(content), logo);
        }
    }
}
