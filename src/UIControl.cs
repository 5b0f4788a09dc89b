/*
 * Keeps the chart settings in one shared instance: step count and range, base RGB values, media
 * type, print quality, label size, X offset and device name. Label width and height are stored in
 * millimetres and clamped to 25.4–230 and 25.4–600. The unit-aware properties convert to and from
 * inches when the installed UI culture's region is not metric, while the Mili properties skip
 * conversion. LabelCount reads the last cell from CellControl, so the cell grid must exist before
 * it is read.
 */
using System.Globalization;

namespace ColorToneMatchingAssistant
{
    class UIDataControl
    {
        /// <summary>
        /// Created eagerly when the type initializes, so the constructor and its one region lookup
        /// run once per process.
        /// </summary>
        static private UIDataControl _singleton = new UIDataControl();

        public int StepCount { get; set; }

        public int StepRange { get; set; }

        public int RValue { get; set; }

        public int GValue { get; set; }

        public int BValue { get; set; }

        public string MediaType { get; set; }

        public string PrintQuality { get; set; }

        /// <summary>
        /// Spinner step in display units, 0.1 mm or 0.01 in; it pairs with DecimalPlace and with
        /// the two-decimal rounding of inch values below.
        /// </summary>
        public double IncrementCount
        {
            get
            {
                return IsMetric ? 0.1 : 0.01;
            }
        }

        public int DecimalPlace
        {
            get
            {
                return IsMetric ? 1 : 2;
            }
        }

        public string StrUnitLabel
        {
            get
            {
                return IsMetric ? Constants.LABELUNITMM : Constants.LABELUNITINCH;
            }
        }

        /// <summary>
        /// Limits in display units match the millimetre clamps: 25.4 mm is 1.0 in, 230 mm is about
        /// 9.055 in shown as 9.05, and 600 mm is about 23.62 in.
        /// </summary>
        public double LabelWidthMin
        {
            get
            {
                return IsMetric ? 25.4 : 1.0;
            }
        }

        public double LabelWidthMax
        {
            get
            {
                return IsMetric ? 230.0 : 9.05;
            }
        }

        public double LabelHeightMin
        {
            get
            {
                return IsMetric ? 25.4 : 1.0;
            }
        }

        public double LabelHeightMax
        {
            get
            {
                return IsMetric ? 600.0 : 23.62;
            }
        }

        public double LabelWidth
        {
            get
            {
                // Clamping on read also lifts the never-set zero field, so the first read gives
                // 25.4 mm, or 1.0 in.
                if (_labelWidth < 25.4) _labelWidth = 25.4; //in mm
                if (_labelWidth > 230.0) _labelWidth = 230.0; //in mm
                double convVal = _labelWidth;
                if (!IsMetric)
                {
                    // Example: 100 mm / 25.4 = 3.937…, returned as 3.94 in.
                    convVal = convVal / 25.4;
                    convVal = System.Math.Round(convVal, 2, System.MidpointRounding.AwayFromZero);
                }
                return convVal;
            }
            set
            {
                double tmpVal = value;
                if (!IsMetric)
                {
                    // Conversion happens before clamping so the limits apply in millimetres; 3.94
                    // in * 25.4 = 100.076, stored as 100.1 mm, so a round trip can drift slightly.
                    tmpVal = tmpVal * 25.4;
                    tmpVal = System.Math.Round(tmpVal, 1, System.MidpointRounding.AwayFromZero);
                }
                if (tmpVal < 25.4) tmpVal = 25.4; //in mm
                if (tmpVal > 230.0) tmpVal = 230.0; //in mm
                _labelWidth = tmpVal;
            }
        }

        public double LabelHeight
        {
            get
            {
                if (_labelHeight < 25.4) _labelHeight = 25.4; //in mm
                if (_labelHeight > 600.0) _labelHeight = 600.0;  //in mm
                double convVal = _labelHeight;
                if (!IsMetric)
                {
                    convVal = convVal / 25.4;
                    convVal = System.Math.Round(convVal, 2, System.MidpointRounding.AwayFromZero);
                }
                return convVal;
            }
            set
            {
                double tmpVal = value;
                if (!IsMetric)
                {
                    tmpVal = tmpVal * 25.4;
                    tmpVal = System.Math.Round(tmpVal, 1, System.MidpointRounding.AwayFromZero);
                }
                if (tmpVal < 25.4) tmpVal = 25.4; //in mm
                if (tmpVal > 600.0) tmpVal = 600.0; //in mm
                _labelHeight = tmpVal;
            }
        }

        public int PatchCount
        {
            get
            {
                // The cube of 2 * StepCount + 1; StepCount 2 gives 5 * 5 * 5 = 125 patches.
                return (StepCount * 2 + 1) * (StepCount * 2 + 1) * (StepCount * 2 + 1);
            }
        }

        public int LabelCount
        {
            get
            {
                CellControl cellCtrl = CellControl.GetInstance();
                Cell[,] cells = cellCtrl.GetCellInfo();
                // Indexes the bottom-right cell, so CellNumX and CellNumY must be at least 1 and
                // match the array; if that cell has PageNumX 2 and PageNumY 3, the count is 6.
                int cellNumX = cellCtrl.CellNumX - 1;
                int cellNumY = cellCtrl.CellNumY - 1;
                return cells[cellNumX, cellNumY].PageNumX * cells[cellNumX, cellNumY].PageNumY;
            }
        }

        /// <summary>
        /// Millimetre access with the same clamping, bypassing unit conversion.
        /// </summary>
        public double LabelWidthMili
        {
            get
            {
                if (_labelWidth < 25.4) _labelWidth = 25.4; //in mm
                if (_labelWidth > 230.0) _labelWidth = 230.0; //in mm
                return _labelWidth;
            }
            set
            {
                _labelWidth = value;
                if (_labelWidth < 25.4) _labelWidth = 25.4; //in mm
                if (_labelWidth > 230.0) _labelWidth = 230.0; //in mm
            }
        }

        public double LabelHeightMili
        {
            get
            {
                if (_labelHeight < 25.4) _labelHeight = 25.4; //in mm
                if (_labelHeight > 600.0) _labelHeight = 600.0;  //in mm
                return _labelHeight;
            }
            set
            {
                _labelHeight = value;
                if (_labelHeight < 25.4) _labelHeight = 25.4; //in mm
                if (_labelHeight > 600.0) _labelHeight = 600.0;  //in mm
            }
        }

        public double XOffset { get; set; }

        public string DevName { get; set; }

        private bool IsMetric { get; set; }

        private double _labelWidth;

        private double _labelHeight;


        /// <summary>
        /// Private, so GetInstance is the only way to reach the settings.
        /// </summary>
        private UIDataControl()
        {
            //ui control initialize
            StepCount = Constants.STEPCOUNTARRAY[1];
            StepRange = 10;
            RValue = 0;
            GValue = 0;
            BValue = 0;
            this.MediaType = null;
            PrintQuality = null;
            // Fixed here for the life of the process; a later culture change does not switch
            // units.
            IsMetric = GetMetric();

            XOffset = 5;
            DevName = "";
        }

        public static UIDataControl GetInstance()
        {
            return _singleton;
        }

        private bool GetMetric()
        {
            // Uses the installed UI culture rather than the current thread culture.
            RegionInfo regionInfo = new RegionInfo(CultureInfo.InstalledUICulture.Name);
            return regionInfo.IsMetric;
        }
    }

    /// <summary>
    /// Label width and height held as shorts; these three classes carry no unit conversion or
    /// clamping.
    /// </summary>
    public class MEDIA_LAYOUT_SIZE
    {
        public short LabelWid;
        public short LabelHig;
    }
    public class MEDIA_LAYOUT_SIZE_3
    {
        public short LabelWid;
        public short LabelHig;
        public string MediaType;
        public string PrintQuality;
    }
    public class MEDIA_LAYOUT_SIZE_4
    {
        public short LabelWid;
        public short LabelHig;
        public string MediaType;
        public string PrintQuality;
    }
}
