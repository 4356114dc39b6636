/*
 * Exposes a 3D scatter-plot analysis for matrix data, shown with a button image, under the
 * "Visualization" heading. It asks for no parameters, and AnalyzeData hands the whole matrix to a
 * ScatterPlot3DResult.
 */
using BaseLib.Graphic;
using BaseLibS.Api.Generic;
using BaseLibS.Graph;
using BaseLibS.Param;
using PerseusApi.Generic;
using PerseusApi.Matrix;
using PluginBase2.Properties;

namespace PluginBase2.Scatter3D
{
    public class ScatterPlot3DAnalysis : IMatrixAnalysis
    {
        #region IAnalysis Members

        public bool HasButton => true;

        public Bitmap2 DisplayImage => GraphUtils.ToBitmap2(Resources.ballsButton_Image);

        public string Description => "Plot three columns or three rows against each other as x, y and z values in a scatter plot.";

        public string Heading => "Visualization";

        public string Name => "3D plot";

        public bool IsActive => true;

        public float DisplayRank => 3;

        #endregion

        #region IMatrixAnalysis Members

        /// <summary>
        /// Always one thread, whatever the parameters.
        /// </summary>
        public int GetMaxThreads(Parameters parameters) => 1;

        public string Url => "http://bridazo.org/doku.php?id=perseus:user:activities:MatrixAnalysis:Visualization:ScatterPlot3DAnalysis";

        /// <summary>
        /// Param and processInfo are not read; choosing columns or rows is left to the result
        /// object.
        /// </summary>
        public IAnalysisResult AnalyzeData(IMatrixData mdata, Parameters param, ProcessInfo processInfo) => new ScatterPlot3DResult(mdata);

        /// <summary>
        /// Returns an empty parameter set and never sets errorString.
        /// </summary>
        public Parameters GetParameters(IMatrixData mdata, ref string errorString) => new Parameters();

        #endregion
    }
}
