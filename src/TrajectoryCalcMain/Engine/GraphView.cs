/*
 * Draws the background of a graph onto a WPF Canvas from the geometry in a GraphModel.
 * DrawBackground checks the model's show flags and adds grid lines, the two axes and their numeric
 * labels as new children; each label passes through PlotText, which drops it near or past the
 * canvas edges, before DrawText builds the TextBlock. Extents come from the canvas's ActualWidth
 * and ActualHeight, which are zero before layout, so the grid loops then draw nothing.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace TrajectoryCalcMain.Engine
{
    public class GraphView
    {
        public GraphModel MyGraphModel;
        public Canvas MyGridCanvas;
        public string LastErrorMessage;

        public int PointSize = 2;
        public System.Windows.Media.Color DefaultColor = ColorTool.BLACK;

        public GraphView(GraphModel myGraphModel, Canvas myCanvas, Canvas myCanvasBackground)
        {
            this.MyGraphModel = myGraphModel;
            this.MyGridCanvas = myCanvasBackground;
            
        }

        /// <summary>
        /// Only adds children and never removes any, so a repeated call stacks new shapes over the
        /// old; this order puts axes and labels above the grid lines.
        /// </summary>
        public void DrawBackground()
        {
            if (MyGraphModel.GridShow)
                DrawGrid();
            if (MyGraphModel.X_Axis_Show)
                DrawAxis_X();
            if (MyGraphModel.Y_Axis_Show)
                DrawAxis_Y();

            if (MyGraphModel.X_Axis_Numbers_Show)
                DrawAxis_X_Numbers();
            if(MyGraphModel.Y_Axis_Numbers_Show)
                DrawAxis_Y_Numbers();
        }

        private void DrawGrid()
        {
            // Lines start at pixel 0 and repeat every GridStep, so they meet X_Zero and Y_Zero,
            // which each layout places on a multiple of GridStep.
            for (int x = 0; x < MyGridCanvas.ActualWidth; x += MyGraphModel.GridStep)
            {
                Line line = new Line();
                line.Stroke = Brushes.LightGray;
                line.X1 = x;
                line.Y1 = 0;
                line.X2 = x;
                line.Y2 = MyGridCanvas.ActualHeight;
                MyGridCanvas.Children.Add(line);
            }
            for (int y = 0; y < MyGridCanvas.ActualHeight; y += MyGraphModel.GridStep)
            {
                Line line = new Line();
                line.Stroke = Brushes.LightGray;
                line.X1 = 0;
                line.Y1 = y;
                line.X2 = MyGridCanvas.ActualWidth;
                line.Y2 = y;
                MyGridCanvas.Children.Add(line);
            }
        }

        private void DrawAxis_X()
        {
            Line line = new Line();
            line.Stroke = Brushes.Gray;
            line.X1 = 0;
            line.Y1 = MyGraphModel.Y_Zero;
            line.X2 = MyGridCanvas.ActualWidth;
            line.Y2 = MyGraphModel.Y_Zero;
            MyGridCanvas.Children.Add(line);
        }

        private void DrawAxis_Y()
        {
            Line line = new Line();
            line.Stroke = Brushes.Gray;
            line.X1 = MyGraphModel.X_Zero;
            line.Y1 = 0;
            line.X2 = MyGraphModel.X_Zero;
            line.Y2 = MyGridCanvas.ActualHeight;
            MyGridCanvas.Children.Add(line);
        }

        private void DrawAxis_X_Numbers()
        {
            double xStart = MyGraphModel.X_Zero;
            // Labels sit 12 pixels from the horizontal axis; each loop writes 99 labels and leaves
            // it to PlotText to drop those off the canvas.
            double yStart = MyGraphModel.Y_Zero + 12;
            SolidColorBrush brush = new SolidColorBrush(Colors.Gray);

            for (int i = 1; i < 100; i++)
            {
                var point_to_string = string.Format("{0}", i * MyGraphModel.Grid_Number_Step);
                // Shifts left by label length so the text lands near its tick: "10" moves 7, "100"
                // 12, "1000" 14, one digit 4, five or more digits length plus 3.
                int adjust = point_to_string.Length + 3;

                if (point_to_string.Length == 2) adjust = 7;
                else if (point_to_string.Length == 3) adjust = 12;
                else if (point_to_string.Length == 4) adjust = 14;
                PlotText(xStart + (i * MyGraphModel.GridStep) - adjust, yStart,
                    point_to_string, brush);
            }

            for (int i = 1; i < 100; i++)
            {
                var point_to_string = string.Format("-{0}", i * MyGraphModel.Grid_Number_Step);
                // Same for negatives, whose minus sign adds a character: "-10" moves 11, "-100"
                // 15, "-5" 9.
                int adjust = point_to_string.Length + 7;
                if (point_to_string.Length == 3) adjust = 11;
                else if (point_to_string.Length == 4) adjust = 15;
                PlotText(xStart - (i * MyGraphModel.GridStep) - adjust, yStart,
                    point_to_string, brush);
            }
        }

        private void DrawAxis_Y_Numbers()
        {
            double xStart = MyGraphModel.X_Zero;
            double yStart = MyGraphModel.Y_Zero;
            SolidColorBrush brush = new SolidColorBrush(Colors.Gray);

            // Subtracting these negatives moves each label 4 pixels right of the vertical axis and
            // 6 pixels further along y from its tick.
            int x_origin_offset = -6;
            int y_origin_offset = -4;
            for (int i = 1; i < 100; i++)
            {
                var point_to_string = string.Format("{0}", i * MyGraphModel.Grid_Number_Step);
                PlotText(xStart - y_origin_offset, yStart + (i * MyGraphModel.GridStep) - x_origin_offset,
                    point_to_string, brush);
            }

            for (int i = 1; i < 100; i++)
            {
                // Under BottomAlign this ends the loop on its first pass, so no negative y labels
                // are drawn.
                if (MyGraphModel.XLayout == AxisLayoutX.BottomAlign) break;
                var point_to_string = string.Format("-{0}", i * MyGraphModel.Grid_Number_Step);
                PlotText(xStart - y_origin_offset, yStart - (i * MyGraphModel.GridStep) - x_origin_offset,
                    point_to_string, brush);
            }
        }

        private void PlotText(double x, double y, string text, SolidColorBrush brush)
        {
            // Rejects positions below zero on either axis and within 12 pixels of the far edges.
            if (x >= MyGridCanvas.ActualWidth - 12 || y >= MyGridCanvas.ActualHeight - 12 || x < 0 || y < 0)
                return;
            DrawText(x, y, text, brush);
        }

        private void DrawText(double x, double y, string text, SolidColorBrush brush)
        {
            TextBlock textBlock = new TextBlock();
            textBlock.Text = text;
            textBlock.Foreground = brush;
            textBlock.FontFamily = new FontFamily("Courier New");
            // Flips the text vertically around its top-left corner.
            textBlock.RenderTransform = new System.Windows.Media.ScaleTransform(1, -1, 0, 0);
            Canvas.SetLeft(textBlock, x);
            // A TextBlock not yet laid out has a zero RenderSize, so here Top equals y.
            Canvas.SetTop(textBlock, y-textBlock.RenderSize.Height);
            MyGridCanvas.Children.Add(textBlock);
        }
    }
}
