/*
 * Lists the growing areas linked to one enterprise. It loads the partner by EnterpriseId and reads
 * a JSON list from its "PucList" metadata field. It looks up each entry's PucCode as a category of
 * the requested CategoryType within the configured application. Each category found becomes a
 * result row for the view.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using GALREVAN.BaseCategory.Business;
using GALREVAN.BaseContact.Business.ResPartners;
using GALREVAN.Framework.Entities.Metadata.Extensions;
using GALREVAN.PortalModules.GrowingArea.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GALREVAN.PortalModules.GrowingArea.Components
{
    public class GrowingAreaComponent : ViewComponent
    {
        private readonly IBaseCategoryService _baseCategoryService;
        private readonly IResPartnerService _resPartnerService;
        private readonly IConfiguration _configuration;
        public GrowingAreaComponent(IBaseCategoryService baseCategoryService, IConfiguration configuration, IResPartnerService resPartnerService)
        {
            _baseCategoryService = baseCategoryService;
            _resPartnerService = resPartnerService;
            _configuration = configuration;
        }

        public async Task<IViewComponentResult> InvokeAsync(GrowingAreaViewModel viewModel)
        {
            var resultModel = new List<GrowingAreaResultModel>();
            // The application id comes from configuration before the try block, so Guid.Parse
            // throws straight to the caller if the setting is missing or is not a GUID.
            var appId = Guid.Parse(_configuration["ApiSettings:ApplicationId"]);

            // When the caller gives no view path, the default list template is used.
            if (String.IsNullOrEmpty(viewModel.ViewPath)) viewModel.ViewPath = "~/Views/PortalModules/GrowingArea/GrowingAreaTemplate.cshtml";
            try
            {
                var enterprise = await _resPartnerService.FindAsync(viewModel.EnterpriseId);
                if (enterprise != null)
                {
                    var pucData = enterprise.MetadataObj.GetMetaFieldValue("PucList");
                    // A partner with no PucList metadata renders the view with an empty list. A
                    // partner that is not found also ends with an empty list, at the return after
                    // the if block.
                    if (pucData == null) return View(viewModel.ViewPath, resultModel);
                    // Each JSON entry is bound to PucListData, and only its PucCode is read below.
                    var pucObjs = JsonConvert.DeserializeObject<List<PucListData>>(pucData);
                    foreach (var pucItem in pucObjs)
                    {
                        // Lookups run one at a time, each awaited before the next, so a list of
                        // five entries makes five sequential calls. Codes with no matching
                        // category are skipped, so the view can get fewer rows than the list has
                        // entries. A duplicated code yields a duplicated row.
                        var category = await _baseCategoryService.FindAsync(appId, viewModel.CategoryType, pucItem.PucCode);
                        if (category != null)
                        {
                            // This uses the same field mapping as the controller's Details action.
                            // PhoneNumber is read from the "RepresentorPhoneNumber" metadata key.
                            var dataItem = new GrowingAreaResultModel()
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
                            resultModel.Add(dataItem);
                        }
                    }
                }
                return View(viewModel.ViewPath, resultModel);
            }
            catch (Exception ex)
            {
                // Any failure in the lookups or the JSON parse reaches the caller as a plain
                // Exception that carries only the original message.
                throw new Exception(ex.Message);
            }

        }
    }
}
