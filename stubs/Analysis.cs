// Stand-in for the host's analysis API: what a matrix analysis offers, what it returns, and the
// run information the host hands it.
using System;
using BaseLibS.Param;
using PerseusApi.Generic;
using PerseusApi.Matrix;

namespace BaseLibS.Api.Generic
{
    /// <summary>
    /// What the host lists for each activity.
    /// </summary>
    public interface IActivity
    {
        string Name { get; }
        string Heading { get; }
        string Description { get; }
    }
}

namespace PerseusApi.Generic
{
    public class ProcessInfo
    {
        /// <summary>
        /// Set by an analysis to report an error instead of a result.
        /// </summary>
        public string ErrString { get; set; }

        public int NumThreads { get; set; } = 1;
    }

    public interface IAnalysisResult
    {
        string Heading { get; }

        /// <summary>
        /// The view of the result; newMatrix hands a new matrix back to the host.
        /// </summary>
        object CreateUiElement(Action<string> updateStatusLabel, Action<IData> newMatrix);
    }
}

namespace PerseusApi.Matrix
{
    using BaseLibS.Api.Generic;

    public interface IMatrixAnalysis : IActivity
    {
        int GetMaxThreads(Parameters parameters);
        Parameters GetParameters(IMatrixData mdata, ref string errorString);
        IAnalysisResult AnalyzeData(IMatrixData mdata, Parameters param, ProcessInfo processInfo);
    }
}
