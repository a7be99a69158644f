/*
 * One entry of the PucList JSON. Its PucCode is passed as the category lookup key.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace GALREVAN.PortalModules.GrowingArea.Models
{
    public class PucListData
    {
        public Guid PucCode { get; set; }
        public string IsDefault { get; set; }
    }

}
