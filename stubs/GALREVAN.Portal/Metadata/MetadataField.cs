// Stand-in for the GALREVAN framework: a named metadata field with a string value.
namespace GALREVAN.Framework.Entities.Metadata
{
    public class MetadataField
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
}
