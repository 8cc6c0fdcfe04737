// Stand-in for the ERP's SQL Server: SQLite runs the SQL that LINQ to SQL sends, on the file given,
// attached as schema Ice.
using System;
using Microsoft.Data.Sqlite;

namespace Brironix.ERPAnalyser.Stubs
{
    public class ErpDatabase : SqliteConnection
    {
        private readonly string file;

        public ErpDatabase(string file) : base("Data Source=:memory:") => this.file = file;

        public override void Open()
        {
            base.Open();
            CreateFunction("CONVERT", (DateTime? d) => d?.Date);
            var attach = CreateCommand();
            attach.CommandText = "ATTACH DATABASE @file AS Ice";
            attach.Parameters.AddWithValue("@file", file);
            attach.ExecuteNonQuery();
        }

        protected override System.Data.Common.DbCommand CreateDbCommand() => new Command { Connection = this };

        private class Command : SqliteCommand
        {
            public override string CommandText
            {
                get => base.CommandText;
                set => base.CommandText = value.Replace("CONVERT(DATE,", "CONVERT(");
            }
        }
    }
}
