/*
 * Compiles an Entity Framework model for SQL Server and reads the SELECT text it would send, so
 * the table mapping from HixDbSchemaConfiguration is checked without a database server.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using Hydra.IX.Database.Common;
using Xunit;

namespace TELDEMEX.Render.Service
{
    public class HixDbSchemaConfigurationTests
    {
        public class OtherRecord
        {
            public int Id { get; set; }
        }

        /// <summary>
        /// T is registered before MapTable runs, and the SQL comes from DbSet.ToString, which never
        /// opens the connection.
        /// </summary>
        private static string SelectSql<T>() where T : class
        {
            var builder = new DbModelBuilder();
            builder.Entity<T>();
            new HixDbSchemaConfiguration().MapTable<T>(builder);
            var model = builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008")).Compile();
            // A null initializer stops Entity Framework from trying to create or check a database
            // for this context.
            Database.SetInitializer<DbContext>(null);
            using (var context = new DbContext(new SqlConnection(), model, true))
            {
                return context.Set<T>().ToString();
            }
        }

        [Fact]
        public void MapsStudyParentRecordOntoItsTable()
        {
            var sql = SelectSql<StudyParentRecord>();
            Assert.Contains("[StudyParentId]", sql);
            Assert.Contains("[StudyParentXml]", sql);
            Assert.Contains("FROM [dbo].[StudyParentRecords]", sql);
        }

        [Fact]
        public void LeavesOtherTypesWithDefaultTableName()
        {
            // Entity Framework's default convention pluralizes the class name, so this table name
            // shows MapTable left the type unchanged.
            Assert.Contains("FROM [dbo].[OtherRecords]", SelectSql<OtherRecord>());
        }
    }
}
