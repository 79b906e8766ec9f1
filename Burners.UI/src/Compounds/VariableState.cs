using System;
using System.Globalization;
using Burners.Data.Entities;
using Burners.LogPackage;
using Kernel.Message;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// One variable of a TrendingProcessorState: Config carries the variable id (the Collection's
    /// name) and the limits the trending processor reports for it.
    /// </summary>
    public class VariableState
    {
        public VariableState(Collection variable)
        {
            Config = new VarConfig(variable.Name);
            Config.L2SL = Convert.ToDouble(variable["L2SL"], CultureInfo.InvariantCulture);
            Config.U2SL = Convert.ToDouble(variable["U2SL"], CultureInfo.InvariantCulture);
        }

        public IVarConfigurable Config { get; private set; }
    }
}
