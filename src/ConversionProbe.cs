/*
 * Runs the Conversions probe script and copies each returned row into a Conversion on the report's
 * list of conversions run in the last 12 months.
 */
using System.Collections.Generic;
using Brironix.ERPAnalyser.Core;
using Brironix.ERPAnalyser.Schema;

namespace Brironix.ERPAnalyser.Probe
{
    public class ConversionProbe : ProbeBase
    {
        public override string ProbeName => "Conversions";

        protected override void RunInternal(ReportAnalysis reportAnalysis)
        {
            var data = Utils.RunProbeScript<ConversionData>(ProbeName);

            var conversions = new List<Conversion>();

            // No result or no row list leaves the report unchanged.
            if (data?.CnvProgs == null) return;

            foreach (var item in data.CnvProgs)
            {
                conversions.Add(new Conversion
                {
                    Program = item.Program,
                    Description = item.Description,
                    LastRun = item.RunDate,
                    Sequence = item.RunSequence
                });
            }

            // Appends, so entries already on the list stay.
            reportAnalysis.Other.ConversionsRunLast12Months.AddRange(conversions);
        }
    }
}
