/*
 * Serves the growing-area pages. Index renders its default view. Details, routed at
 * "chi-tiet-vung-trong", loads one category of the given type by CategoryId. It maps that category
 * into a GrowingAreaResultModel with the same metadata fields the list component uses.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using GALREVAN.BaseCategory.Business;
using GALREVAN.Framework.Entities.Metadata.Extensions;
using GALREVAN.PortalModules.GrowingArea.Models;
using System;

namespace GALREVAN.PortalModules.GrowingArea.Controllers
{
    public class GrowingAreaController : Controller
    {
        private readonly IConfiguration _configuration;
        private readonly IBaseCategoryService _baseCategoryService;
        public GrowingAreaController(IConfiguration configuration, IBaseCategoryService baseCategoryService)
        { 
            _configuration = configuration;
            _baseCategoryService = baseCategoryService;
        }

        public IActionResult Index() => View();

        [Route("chi-tiet-vung-trong")]
        public IActionResult Details(GrowingAreaViewModel model)
        {
            // Guid.Parse throws if the ApplicationId setting is missing or malformed.
            var appId = Guid.Parse(_configuration["ApiSettings:ApplicationId"]);
            // An empty ViewPath falls back to the details template.
            if (String.IsNullOrEmpty(model.ViewPath)) model.ViewPath = "~/Views/PortalModules/GrowingArea/GrowingAreaDetails.cshtml";
            // An empty CategoryId never queries the service and redirects to Index instead.
            if (model.CategoryId != Guid.Empty)
            {
                // The async lookup is blocked on with .Result, so a failure surfaces wrapped in an
                // AggregateException.
                var category = _baseCategoryService.FindAsync(appId, model.CategoryType, model.CategoryId).Result;
                // When no category matches, the Index view is rendered under the details route
                // with no model, rather than redirecting.
                if (category == null) return View("Index");
                var dataModel = new GrowingAreaResultModel()
                {
                    Id = category.Id,
                    ImgUrl = category.ImageUrl,
                    Name = category.Name,
                    Code = category.Code,
                    Address = category.MetadataContentObjs.GetMetadataValue("Address"),
                    PhoneNumber = category.MetadataContentObjs.GetMetadataValue("RepresentorPhoneNumber"),
                    TotalArea = category.MetadataContentObjs.GetMetadataValue("TotalArea"),
                    ProductOutput = category.MetadataContentObjs.GetMetadataValue("ProductOutput"),
                    Note = category.MetadataContentObjs.GetMetadataValue("Note"),
                };
                return View(model.ViewPath, dataModel);
            }
            return RedirectToAction("Index");
        }
    }
}
