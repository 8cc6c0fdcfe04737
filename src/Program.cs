/*
 * Opens the database file named by the first argument through ErpDatabase, lets the conversion
 * probe fill a new report and writes that report as XML to standard output.
 */
using System;
using System.Xml.Serialization;
using Brironix.ERPAnalyser.Core;
using Brironix.ERPAnalyser.Probe;
using Brironix.ERPAnalyser.Schema;
using Brironix.ERPAnalyser.Stubs;

namespace Brironix.ERPAnalyser
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Utils.Connection = new ErpDatabase(args[0]);
            var report = new ReportAnalysis();
            new ConversionProbe().Run(report);
            new XmlSerializer(typeof(ReportAnalysis)).Serialize(Console.Out, report);
        }
    }
}
