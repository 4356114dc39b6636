// Stand-in for the host's analysis parameters: typed values, single choices and parameters that
// carry sub-parameters.
using System.Collections.Generic;
using System.Linq;

namespace BaseLibS.Param
{
    public class Parameters
    {
        private readonly Parameter[] items;

        public Parameters(params Parameter[] items)
        {
            this.items = items;
        }

        public Parameter<T> GetParam<T>(string name) => (Parameter<T>)items.First(p => p.Name == name);

        public ParameterWithSubParams<T> GetParamWithSubParams<T>(string name) => (ParameterWithSubParams<T>)GetParam<T>(name);

        /// <summary>
        /// The parameter of that name here or in any sub-parameters, or null.
        /// </summary>
        public Parameter FindAtAnyDepth(string name)
        {
            foreach (Parameter p in items)
            {
                if (p.Name == name)
                    return p;
                Parameter found = p.SubParameterSets.Select(s => s.FindAtAnyDepth(name)).FirstOrDefault(f => f != null);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public abstract class Parameter
    {
        protected Parameter(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string Help { get; set; }

        internal virtual IEnumerable<Parameters> SubParameterSets => Enumerable.Empty<Parameters>();
    }

    public class Parameter<T> : Parameter
    {
        public Parameter(string name, T value) : base(name)
        {
            Value = value;
        }

        public T Value { get; set; }
    }

    public class IntParam : Parameter<int>
    {
        public IntParam(string name, int value) : base(name, value)
        {
        }
    }

    public class DoubleParam : Parameter<double>
    {
        public DoubleParam(string name, double value) : base(name, value)
        {
        }
    }

    /// <summary>
    /// The value is the index of the chosen entry of Values.
    /// </summary>
    public class SingleChoiceParam : Parameter<int>
    {
        public SingleChoiceParam(string name, int value = 0) : base(name, value)
        {
        }

        public IList<string> Values { get; set; }
    }

    public abstract class ParameterWithSubParams<T> : Parameter<T>
    {
        protected ParameterWithSubParams(string name, T value) : base(name, value)
        {
        }

        /// <summary>
        /// The sub-parameters that apply to the current value.
        /// </summary>
        public abstract Parameters GetSubParameters();
    }

    public class BoolWithSubParams : ParameterWithSubParams<bool>
    {
        public BoolWithSubParams(string name, bool value = false) : base(name, value)
        {
        }

        public Parameters SubParamsTrue { get; set; } = new Parameters();

        public override Parameters GetSubParameters() => Value ? SubParamsTrue : new Parameters();

        internal override IEnumerable<Parameters> SubParameterSets => new[] { SubParamsTrue };
    }

    public class SingleChoiceWithSubParams : ParameterWithSubParams<int>
    {
        public SingleChoiceWithSubParams(string name, int value = 0) : base(name, value)
        {
        }

        public IList<string> Values { get; set; }
        public IList<Parameters> SubParams { get; set; }

        public override Parameters GetSubParameters() => SubParams[Value];

        internal override IEnumerable<Parameters> SubParameterSets => SubParams;
    }
}
