// Stand-in for Hydra.IX.Database.Common, outside code that can't be had: the schema hook its
// database layer calls and the study parent entity.
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;

namespace Hydra.IX.Database.Common
{
    public interface IHixDbSchemaConfiguration
    {
        void MapTable<T>(DbModelBuilder builder);
    }

    public class StudyParentRecord
    {
        [Key]
        public string StudyParentId { get; set; }
        public string StudyParentXml { get; set; }
    }
}
