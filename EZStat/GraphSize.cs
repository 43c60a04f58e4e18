using System.Drawing.Printing;

namespace EZStat
{
    /// <summary>
    /// One entry of GraphForm's chart size list: a width and height in inches, shown on screen at
    /// 96 pixels an inch and printed on a paper size counted in hundredths of an inch.
    /// </summary>
    public class GraphSize
    {
        private const int PixelsPerInch = 96;
        private readonly double _width;
        private readonly double _height;
        private readonly PaperKind _paperKind;
        public string name;

        public GraphSize(double width, double height, string name, PaperKind paperKind)
        {
            _width = width;
            _height = height;
            this.name = name;
            _paperKind = paperKind;
        }

        public int GetWidthInPixels()
        {
            return (int)(_width * PixelsPerInch);
        }

        public int GetHeightInPixels()
        {
            return (int)(_height * PixelsPerInch);
        }

        public int GetWidthInPaperSize()
        {
            return (int)(_width * 100);
        }

        public int GetHeightInPaperSize()
        {
            return (int)(_height * 100);
        }

        public string GetName()
        {
            return name;
        }

        public PaperKind GetPaperKind()
        {
            return _paperKind;
        }
    }
}
