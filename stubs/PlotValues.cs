// Stand-in for the host's list of values along one plot axis.
using System;
using System.Collections.Generic;

namespace UtilsWf
{
    public class ScatterPlotValues
    {
        private readonly double[] values;

        public ScatterPlotValues(IList<double> values)
        {
            this.values = new double[values.Count];
            values.CopyTo(this.values, 0);
        }

        public int Count => values.Length;

        public double this[int index] => values[index];

        /// <summary>
        /// The range of the finite values with 5% room on each side, for the axes of the plot
        /// stand-ins; 0 to 1 when there are none.
        /// </summary>
        internal static void Range(ScatterPlotValues values, out double min, out double max)
        {
            min = double.PositiveInfinity;
            max = double.NegativeInfinity;
            for (int i = 0; i < (values?.Count ?? 0); i++)
            {
                if (double.IsNaN(values[i]) || double.IsInfinity(values[i]))
                    continue;
                min = Math.Min(min, values[i]);
                max = Math.Max(max, values[i]);
            }
            if (min > max)
            {
                min = 0;
                max = 1;
            }
            double pad = max > min ? (max - min) * 0.05 : Math.Max(Math.Abs(min) * 0.1, 0.5);
            min -= pad;
            max += pad;
        }
    }
}
