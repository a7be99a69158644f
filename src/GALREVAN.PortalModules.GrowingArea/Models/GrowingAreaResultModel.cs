/*
 * A flat row handed to the growing-area views. Its five metadata-backed fields are copied as
 * strings, unparsed, from category metadata keys, and PhoneNumber comes from
 * "RepresentorPhoneNumber".
 */
using GALREVAN.Framework.Entities.Metadata;
using System;

namespace GALREVAN.PortalModules.GrowingArea.Models
{
    public class GrowingAreaResultModel
    {
        public Guid Id { get; set; }
        public string ImgUrl { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        public string TotalArea { get; set; }
        public string ProductOutput { get; set; }
        public string Note { get; set; }
    }
}
