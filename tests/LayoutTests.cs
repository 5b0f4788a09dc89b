using System.Drawing;
using Xunit;

namespace ColorToneMatchingAssistant.Tests
{
    /// <summary>
    /// The patch chart as UIDataControl drives CellControl: counts, paging and out-of-range
    /// patches.
    /// </summary>
    public class LayoutTests
    {
        private static UIDataControl SetUp(int stepCount, double widthMm, double heightMm)
        {
            UIDataControl data = UIDataControl.GetInstance();
            data.StepCount = stepCount;
            data.StepRange = 10;
            data.RValue = 100;
            data.GValue = 100;
            data.BValue = 100;
            data.LabelWidthMili = widthMm;
            data.LabelHeightMili = heightMm;
            return data;
        }

        [Fact]
        public void DefaultLabelHoldsOne5x5LayerOrTwo3x3Layers()
        {
            UIDataControl data = SetUp(2, 108.0, 152.4);
            Assert.Equal(125, data.PatchCount);
            Assert.Equal(5, data.LabelCount);

            data.StepCount = 1;
            Assert.Equal(27, data.PatchCount);
            Assert.Equal(2, data.LabelCount);
            // The third layer does not fit under the first two and starts the next label.
            Cell[,] cells = CellControl.GetInstance().GetCellInfo();
            Cell thirdHeader = cells[1, 8];
            Assert.Equal(CellType.YELLOWLAYOUT, thirdHeader.Type);
            Assert.Equal("B:110", thirdHeader.Text);
            Assert.Equal(2, thirdHeader.PageNumY);
            Assert.Equal(0.0, thirdHeader.Y);
        }

        [Fact]
        public void SmallLabelSplitsColumnsAndFlowsTallLayersRowByRow()
        {
            SetUp(2, 60.0, 60.0);
            CellControl control = CellControl.GetInstance();
            Cell[,] cells = control.GetCellInfo();

            for (int i = 0; i < control.CellNumX; i++)
            {
                Assert.Equal(i <= 3 ? 1 : 2, cells[i, 0].PageNumX);
            }
            Assert.Equal(0.0, cells[4, 0].X);
            int lastPage = 1;
            for (int j = 0; j < control.CellNumY; j++)
            {
                Cell cell = cells[2, j];
                Assert.True(cell.Y + cell.H <= 60.0);
                Assert.True(cell.PageNumY == lastPage || cell.PageNumY == lastPage + 1);
                lastPage = cell.PageNumY;
            }
            // The 81 mm layer is taller than a 60 mm label: its header and first three patch rows
            // fill the first label and its fourth patch row starts the next one.
            Assert.Equal(1, cells[2, 3].PageNumY);
            Assert.Equal(2, cells[2, 4].PageNumY);
            Assert.Equal(0.0, cells[2, 4].Y);
            Assert.Equal(2 * lastPage, UIDataControl.GetInstance().LabelCount);
        }

        [Fact]
        public void PatchesOutside0To255AreLeftUnfilled()
        {
            UIDataControl data = SetUp(2, 108.0, 152.4);
            data.RValue = 250;
            data.GValue = 5;
            Cell[,] cells = CellControl.GetInstance().GetCellInfo();

            // Layer 2 is the base blue, its row 3 the base green; columns 2..6 are red 230..270.
            Cell inRange = cells[4, 2 * 6 + 3];
            Assert.Equal(CellType.PATCHLAYOUT, inRange.Type);
            Assert.Equal("250,5,100", inRange.Text);
            Assert.Equal(Color.FromArgb(250, 5, 100), inRange.BgColor);
            Assert.Equal("260,5,100", cells[5, 2 * 6 + 3].Text);
            Assert.Equal(Color.Empty, cells[5, 2 * 6 + 3].BgColor);
            Assert.Equal("250,-15,100", cells[4, 2 * 6 + 1].Text);
            Assert.Equal(Color.Empty, cells[4, 2 * 6 + 1].BgColor);
        }
    }
}
