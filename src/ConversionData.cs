/*
 * Holds a settable list of CnvProgs objects, one per row.
 */
using System.Collections.Generic;

namespace Brironix.ERPAnalyser.Probe
{
    public class ConversionData
    {
        public List<CnvProgs> CnvProgs { get; set; }
    }
}
