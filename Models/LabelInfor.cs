using System.Drawing;

namespace Models
{
    /// <summary>
    /// 标签信息注意：启用所有Property属性的默认get/set方法
    /// </summary>
    public class LabelInfor
    {
        /// <summary>
        /// 页面宽度
        /// </summary>
        public double pageWidth { get; set; }

        /// <summary>
        /// 页面高度
        /// </summary>
        public double pageHeight { get; set; }

        /// <summary>
        /// 位图img读取二维码和条码
        /// </summary>
        public Image LabeImg { get; set; }

        /// <summary>
        /// 图片所在X
        /// </summary>
        public double imgX { get; set; }

        /// <summary>
        /// 图片所在Y
        /// </summary>
        public double imgY { get; set; }

        /// <summary>
        /// QRcode需要设置的大小
        /// </summary>
        public int QrSize { get; set; }

        /// <summary>
        /// 文本Str
        /// </summary>
        public string fileBefore { get; set; }

        /// <summary>
        /// 编号起始
        /// </summary>
        public int CurrentId { get; set; }

        /// <summary>
        /// 编号位数，取00000005中5
        /// </summary>
        public int NumBit { get; set; }

        /// <summary>
        /// 不包括前缀和后缀的编号
        /// </summary>
        public string fileNameStr => GetString(fileBefore, CurrentId);

        /// <summary>
        /// 前缀
        /// </summary>
        public string HideBefor { get; set; }

        /// <summary>
        /// 编号标签str
        /// </summary>
        public string numStr => HideBefor + fileNameStr + after;

        /// <summary>
        /// 后缀
        /// </summary>
        public string after { get; set; }

        /// <summary>
        /// 编号的文字字体名称
        /// </summary>
        public string numStrFont { get; set; }

        /// <summary>
        /// 编号的文字是否加粗
        /// </summary>
        public bool IsBoldNum { get; set; }

        /// <summary>
        /// 编号字体大小
        /// </summary>
        public int numStrFontSize { get; set; }

        /// <summary>
        /// 编号字体X坐标
        /// </summary>
        public double numStrX { get; set; }

        /// <summary>
        /// 编号字体Y坐标
        /// </summary>
        public double numStrY { get; set; }

        /// <summary>
        /// 使用第二个字符串
        /// </summary>
        public bool useSecendString { get; set; }

        /// <summary>
        /// 第二个字符串
        /// </summary>
        public string secendStr { get; set; }

        /// <summary>
        /// 第二个字符串的字体名称
        /// </summary>
        public string secendStrFont { get; set; }

        /// <summary>
        /// 第二个字符串是否加粗
        /// </summary>
        public bool IsBoldSecond { get; set; }

        /// <summary>
        /// 第二个字符串字体大小
        /// </summary>
        public int secendStrFontSize { get; set; }

        /// <summary>
        /// 第二个字符串X坐标
        /// </summary>
        public double secendStrX { get; set; }

        /// <summary>
        /// 第二个字符串Y坐标
        /// </summary>
        public double secendStrY { get; set; }

        /// <summary>
        /// 界面的图像
        /// </summary>
        public bool ShowView { get; set; }

        /// <summary>
        /// 获取完整编号，按位数补零后拼接字符串
        /// </summary>
        /// <param name="text"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private string GetString(string text, int num)
        {
            // PadLeft only adds zeros up to NumBit characters and never truncates, so num 5 with
            // NumBit 8 gives "00000005", while num 123456 with NumBit 3 stays "123456". A NumBit
            // of 0 leaves the number unpadded, and a negative NumBit makes PadLeft throw
            // ArgumentOutOfRangeException. A negative num keeps its minus sign inside the padding,
            // so -5 with NumBit 4 gives "00-5".
            string last = num.ToString().PadLeft(NumBit, '0');
            // A null text concatenates as an empty string, so a missing fileBefore yields just the
            // padded number. This runs on every read of fileNameStr and numStr, so changing
            // CurrentId or NumBit shows up in both at once with nothing cached. For example,
            // fileBefore "A", CurrentId 7 and NumBit 3 give "A007".
            return text + last;
        }
    }
}
