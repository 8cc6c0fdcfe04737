/*
 * Reads completed conversion programs from the Ice.CnvProgs table through LINQ to SQL and returns
 * them as CnvProgs items in a ConversionData result.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using Brironix.ERPAnalyser.Core;

namespace Brironix.ERPAnalyser.Probe.Scripts
{
    /// <summary>
    /// Same name that ConversionProbe passes to Utils.RunProbeScript.
    /// </summary>
    [ProbeScript("Conversions")]
    public class ConversionDataScript : ProbeScript<ConversionData>
    {
        [Table(Name = "Ice.CnvProgs")]
        public class TblCnvProgs
        {
            [Column] public int RunSequence { get; set; }

            [Column] public string Program { get; set; }

            [Column] public string Description { get; set; }

            [Column] public DateTime? LastRunOn { get; set; }

            /// <summary>
            /// Only filtered on, never copied to the result.
            /// </summary>
            [Column] public string ProgStatus { get; set; }
        }

        public override ConversionData Run()
        {
            var prgs = new List<CnvProgs>();
            // Keeps rows with status COMPLETE whose last run date, compared by day only, is within
            // 365 days: a run at any hour 365 days ago qualifies, one 366 days ago does not.
            var rows = (from conversion in Db.GetTable<TblCnvProgs>()
                where conversion.ProgStatus == "COMPLETE" &&
                      conversion.LastRunOn.Value.Date >= DateTime.Now.AddDays(-365).Date
                select conversion).ToList();

            foreach (var item in rows)
            {
                prgs.Add(new CnvProgs
                {
                    RunDate = item.LastRunOn,
                    Program = item.Program,
                    Description = item.Description,
                    RunSequence = item.RunSequence
                });
            }

            return new ConversionData
            {
                CnvProgs = prgs
            };
        }
    }
}
