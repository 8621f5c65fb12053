using System;
using System.Xml.Serialization;

namespace Models
{
    // 注意：generic properties 不能做 XML 序列号 serialization只能序列化公有字段和公有读/写属性（property）。
    /// <summary>
    /// 对XML进行序列化存储
    /// </summary>
    [Serializable]
    public class UIItem
    {
        /// <summary>
        /// 打印数量
        /// </summary>
        public int NumCount { get; set; }

        /// <summary>
        /// 编号开始
        /// </summary>
        public string StartId { get; set; }

        /// <summary>
        /// 编号结束
        /// </summary>
        public string EndId { get; set; }
        /// <summary>
        /// 直接打印
        /// </summary>
        public bool PrtCkb { get; set; }

        /// <summary>
        /// 保存为图片
        /// </summary>
        public bool SaveCkb { get; set; }

        /// <summary>
        /// 打开文件夹
        /// </summary>
        public bool OpenCkb { get; set; }

        /// <summary>
        /// 输出路径
        /// </summary>
        public string OutPath { get; set; }


        /// <summary>
        /// 文件名
        /// </summary>
        public string txtBefore { get; set; }

        /// <summary>
        /// 编号前面的隐藏文本
        /// </summary>
        public string txtHidBefore { get; set; }

        /// <summary>
        /// 后
        /// </summary>
        public string after { get; set; }

        /// <summary>
        /// 二维码X坐标
        /// </summary>
        public int barX { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        public int barY { get; set; }

        /// <summary>
        /// 图像大小，二维码
        /// </summary>
        public string barSize { get; set; }

        /// <summary>
        /// 页面宽度
        /// </summary>
        public string pageWidth { get; set; }

        /// <summary>
        /// 页面高度
        /// </summary>
        public string pageHeight { get; set; }

        /// <summary>
        /// 编号的文字字体名称
        /// </summary>
        public string numFontName { get; set; }
        /// <summary>
        /// 编号的文字大小
        /// </summary>
        public int numFontSize { get; set; }

        /// <summary>
        /// 编号文字加粗
        /// </summary>
        public bool ckbBoldNum { get; set; }

        /// <summary>
        /// 编号文字X坐标
        /// </summary>
        public int txtNumX { get; set; }

        /// <summary>
        /// 编号文字Y坐标
        /// </summary>
        public int txtNumY { get; set; }

        /// <summary>
        /// 使用第二个文字
        /// </summary>
        public bool ckbUseSecond { get; set; }

        /// <summary>
        /// 编号文字2
        /// </summary>
        public string SecondStr { get; set; }
        /// <summary>
        /// 编号字体X坐标2
        /// </summary>
        public int SecondX { get; set; }

        /// <summary>
        /// 编号字体Y坐标2
        /// </summary>
        public int SecondY { get; set; }
        /// <summary>
        /// 编号文字2字体名称
        /// </summary>
        public string SecondFontName { get; set; }
        /// <summary>
        /// 编号2的文字大小
        /// </summary>
        public int SecondFontSize { get; set; }

        /// <summary>
        /// 编号2文字加粗
        /// </summary>
        public bool ckbBoldSecond { get; set; }
    }
}
