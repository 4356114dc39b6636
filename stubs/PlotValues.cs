// Stand-in for the host's list of values along one plot axis.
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
    }
}
