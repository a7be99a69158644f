// Stand-in for the GALREVAN framework: categories looked up in a list handed to the service.
using GALREVAN.Framework.Entities.Metadata;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GALREVAN.BaseCategory.Business
{
    public class BaseCategoryModel
    {
        public Guid Id { get; set; }
        public Guid ApplicationId { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public List<MetadataField> MetadataContentObjs { get; set; }
    }

    public interface IBaseCategoryService
    {
        Task<BaseCategoryModel> FindAsync(Guid applicationId, string categoryType, Guid id);
    }

    public class BaseCategoryService : IBaseCategoryService
    {
        private readonly List<BaseCategoryModel> _categories;
        public BaseCategoryService(List<BaseCategoryModel> categories)
        {
            _categories = categories;
        }

        public Task<BaseCategoryModel> FindAsync(Guid applicationId, string categoryType, Guid id)
        {
            return Task.FromResult(_categories.FirstOrDefault(c => c.ApplicationId == applicationId && c.Type == categoryType && c.Id == id));
        }
    }
}
