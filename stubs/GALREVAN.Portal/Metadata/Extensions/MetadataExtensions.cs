// Stand-in for the GALREVAN framework: reads a field of a partner's or a category's metadata.
using System.Collections.Generic;
using System.Linq;

namespace GALREVAN.Framework.Entities.Metadata.Extensions
{
    public static class MetadataExtensions
    {
        public static string GetMetaFieldValue(this List<MetadataField> metadata, string name)
        {
            return metadata?.FirstOrDefault(f => f.FieldName == name)?.Value;
        }

        public static string GetMetadataValue(this List<MetadataField> metadata, string name)
        {
            return metadata.GetMetaFieldValue(name);
        }
    }
}
