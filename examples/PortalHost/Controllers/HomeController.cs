// Example portal host: shows the module's view component, as a portal page does.
using GALREVAN.PortalModules.GrowingArea.Components;
using GALREVAN.PortalModules.GrowingArea.Models;
using Microsoft.AspNetCore.Mvc;

namespace PortalHost.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>
        /// The anonymous property name must match the view component's Invoke parameter, viewModel.
        /// </summary>
        public IActionResult Index(GrowingAreaViewModel viewModel) => ViewComponent(typeof(GrowingAreaComponent), new { viewModel });
    }
}
