/*
 * Shared input. The list component reads EnterpriseId, and Details reads CategoryId. Both read
 * CategoryType and the optional ViewPath.
 */
using System;

namespace GALREVAN.PortalModules.GrowingArea.Models
{
    public class GrowingAreaViewModel
    {
        public string ViewPath {  get; set; }
        public string CategoryType { get; set; }
        public Guid EnterpriseId { get; set; }

        public Guid CategoryId { get; set; }


    }
}
