/*
 * Report tree serialized to XML: ReportAnalysis holds Other, which holds the conversion list; both
 * start already created, so probes can append without null checks.
 */
using System;
using System.Collections.Generic;

namespace Brironix.ERPAnalyser.Schema
{
    public class ReportAnalysis
    {
        public Other Other { get; set; } = new Other();
    }

    public class Other
    {
        public List<Conversion> ConversionsRunLast12Months { get; set; } = new List<Conversion>();
    }

    public class Conversion
    {
        public string Program { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Nullable, so a conversion without a recorded run can still be represented.
        /// </summary>
        public DateTime? LastRun { get; set; }

        public int Sequence { get; set; }
    }
}
