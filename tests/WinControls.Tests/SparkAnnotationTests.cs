using System;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Sparkline;
using Xunit;

namespace WinControls.Tests
{
    public class SparkAnnotationTests
    {
        [Fact]
        public void AnnotationsRegisterTheirModelsWithThePlotAreaAndFollowTheirAxis()
        {
            SparkArea area = new SparkArea(new LightVisualElement());
            SparkCartesianAxis axis = new SparkCartesianAxis();
            CartesianSparkGridLineAnnotation line = new CartesianSparkGridLineAnnotation(axis, 5d);
            CartesianSparkPlotBandAnnotation band = new CartesianSparkPlotBandAnnotation(axis, 1d, 3d);

            area.Annotations.AddRange(line, band);
            Assert.Equal(2, area.AreaModel.PlotArea.Annotations.Count);
            CartesianSparkGridLineAnnotationModel lineModel = (CartesianSparkGridLineAnnotationModel)area.AreaModel.PlotArea.Annotations[0];
            Assert.Same(axis.Model, lineModel.Axis);
            Assert.Equal(5d, lineModel.Value);
            line.Value = 7d;
            Assert.Equal(7d, lineModel.Value);
            Assert.Equal(3d, ((CartesianSparkPlotBandAnnotationModel)area.AreaModel.PlotArea.Annotations[1]).To);
            Assert.Equal(0f, band.GetValue(UISparkElement.BorderWidthProperty));

            area.Annotations.Remove(line);
            Assert.Single(area.AreaModel.PlotArea.Annotations);
            Assert.Throws<ArgumentException>(() => axis.Children.Add(new CartesianSparkGridLineAnnotation()));
        }
    }
}
