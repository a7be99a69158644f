// Example portal host: plays the part of the GALREVAN portal that loads the module.
using GALREVAN.BaseCategory.Business;
using GALREVAN.BaseContact.Business.ResPartners;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;

// Starts an ASP.NET Core MVC host that reads a JSON file named by the PortalData setting, relative
// to the content root, and builds the category and partner lookup services from its Categories and
// Partners arrays before serving controllers.
var builder = WebApplication.CreateBuilder(args);
// Path.Combine throws ArgumentNullException when the PortalData setting is absent, so the host
// cannot start without it.
var data = JObject.Parse(File.ReadAllText(Path.Combine(builder.Environment.ContentRootPath, builder.Configuration["PortalData"])));
// Both services are singletons filled once here, so changes to the data file take effect only
// after a restart.
builder.Services.AddSingleton<IBaseCategoryService>(new BaseCategoryService(data["Categories"].ToObject<List<BaseCategoryModel>>()));
builder.Services.AddSingleton<IResPartnerService>(new ResPartnerService(data["Partners"].ToObject<List<ResPartnerModel>>()));
builder.Services.AddControllersWithViews();
var app = builder.Build();
// The default route maps "/" to HomeController.Index, which binds the query string into the view
// model.
app.MapDefaultControllerRoute();
app.Run();
