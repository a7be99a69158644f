// Stand-in for the GALREVAN framework: partners looked up in a list handed to the service.
using GALREVAN.Framework.Entities.Metadata;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GALREVAN.BaseContact.Business.ResPartners
{
    public class ResPartnerModel
    {
        public Guid Id { get; set; }
        public List<MetadataField> MetadataObj { get; set; }
    }

    public interface IResPartnerService
    {
        Task<ResPartnerModel> FindAsync(Guid id);
    }

    public class ResPartnerService : IResPartnerService
    {
        private readonly List<ResPartnerModel> _partners;
        public ResPartnerService(List<ResPartnerModel> partners)
        {
            _partners = partners;
        }

        public Task<ResPartnerModel> FindAsync(Guid id)
        {
            return Task.FromResult(_partners.FirstOrDefault(p => p.Id == id));
        }
    }
}
