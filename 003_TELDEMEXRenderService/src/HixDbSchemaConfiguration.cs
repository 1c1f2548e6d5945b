/*
 * Maps StudyParentRecord onto the StudyParentRecords table in an Entity Framework model; MapTable
 * leaves every other type argument unconfigured.
 */
using System.Data.Entity;
using Hydra.IX.Database.Common;

namespace TELDEMEX.Render.Service
{
    public class HixDbSchemaConfiguration : IHixDbSchemaConfiguration
    {
        public void MapTable<T>(DbModelBuilder builder)
        {
            if (typeof(T) == typeof(StudyParentRecord))
            {
                builder.Entity<StudyParentRecord>().ToTable("StudyParentRecords");
                // Fixed column names keep the mapping stable if these properties are renamed.
                builder.Entity<StudyParentRecord>().Property(d => d.StudyParentId).HasColumnName("StudyParentId");
                builder.Entity<StudyParentRecord>().Property(d => d.StudyParentXml).HasColumnName("StudyParentXml");
            }
        }
    }
}
