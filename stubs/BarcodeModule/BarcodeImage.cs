// Stand-in for the barcode picture part of the barcode library: the symbologies and Data Matrix
// sizes a template can name, drawn by ZXing.Net.
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;

namespace BarcodeModule
{
    /// <summary>
    /// Draws a barcode picture.
    /// </summary>
    public static class BarcodeImage
    {
        public enum BarcodeStyle
        {
            DataMatrix,
            QRCode,
            Code128,
            Code39,
            PDF417
        }

        /// <summary>
        /// Data Matrix symbol size: automatic square or rectangle, or a fixed square size.
        /// </summary>
        public enum DataMatrixCustomSize
        {
            SquareAuto,
            RectangleAuto,
            Square10,
            Square12,
            Square14,
            Square16,
            Square18,
            Square20,
            Square22,
            Square24,
            Square26
        }

        /// <summary>
        /// The barcode of data in the given style, at most width x height pixels.
        /// </summary>
        public static Bitmap Create(string data, BarcodeStyle style, DataMatrixCustomSize size, int width, int height)
        {
            var options = new EncodingOptions();
            BarcodeFormat format = BarcodeFormat.DATA_MATRIX;
            switch (style)
            {
                case BarcodeStyle.QRCode:
                    format = BarcodeFormat.QR_CODE;
                    break;
                case BarcodeStyle.Code128:
                    format = BarcodeFormat.CODE_128;
                    break;
                case BarcodeStyle.Code39:
                    format = BarcodeFormat.CODE_39;
                    break;
                case BarcodeStyle.PDF417:
                    format = BarcodeFormat.PDF_417;
                    break;
                default:
                    var matrix = new DatamatrixEncodingOptions { SymbolShape = SymbolShapeHint.FORCE_SQUARE };
                    if (size == DataMatrixCustomSize.RectangleAuto)
                    {
                        matrix.SymbolShape = SymbolShapeHint.FORCE_RECTANGLE;
                    }
                    else if (size != DataMatrixCustomSize.SquareAuto)
                    {
                        int side = int.Parse(size.ToString().Substring("Square".Length));
                        matrix.MinSize = new Dimension(side, side);
                        matrix.MaxSize = new Dimension(side, side);
                    }
                    options = matrix;
                    break;
            }
            options.Width = width;
            options.Height = height;
            options.Margin = 0;
            options.PureBarcode = true;
            var writer = new BarcodeWriter { Format = format, Options = options };
            return writer.Write(string.IsNullOrEmpty(data) ? " " : data);
        }
    }
}
