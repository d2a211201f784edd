/*
 * Serves a paged editor for localization resources: listing, case-insensitive search, saving a
 * value from an AJAX call, creating a resource and removing one. Every data operation goes to the
 * injected localization service. Requests pass through the localization middleware pipeline named
 * in the filter attribute. Listing and search both show ten resources per page through the same
 * Index view, and the state-changing POST actions require an anti-forgery token.
 */
using IxlaVo.AspNetCore.Configurations;
using IxlaVo.AspNetCore.Extensions;
using IxlaVo.AspNetCore.Middlewares;
using IxlaVo.AspNetCore.Services.Localizer;
using IxlaVo.AspNetCore.SmartAdmin.Controllers;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using System.Linq;

namespace IxlaVo.AspNetCore.SmartAdmin.Models
{
    [MiddlewareFilter(typeof(LocalizationPipeline))]
    public class StringsController : BaseController
    {        
        private readonly IHostingEnvironment _appEnvironment;
        private readonly Settings _settings;
        private readonly ILocalization _localization;

        public StringsController(ILocalization localization, IHostingEnvironment appEnvironment, IOptions<Settings> settings)
        {
            _settings = settings.Value;
            _localization = localization;
            _appEnvironment = appEnvironment;
        }
                
        /// <summary>
        /// Start page for Strings editor
        /// </summary>
        public IActionResult Index(int page = 1)
        {            
            // The page size is fixed at 10 here and in Search, so both produce pages of the same
            // shape for the shared view.
            var model = new StringsModel()
            {
                Strings = _localization.GetResources().GetPaged(page, 10)
            };
            return View(model);
        }

        /// <summary>
        /// Save translated value (for ajax request)
        /// </summary>
        [HttpPost]        
        [ValidateAntiForgeryToken]
        public JsonResult Save(Extensions.Localization.Resource model)
        {
            // The key and value are handed to the service, and the submitted value is echoed back
            // as JSON for the calling script.
            _localization.AddOrUpdate(model.Key, model.Value);
            return Json(model.Value);
        }

        /// <summary>
        /// Save new resource
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public IActionResult Create(Extensions.Localization.Resource model)
        {
            // A null or empty key is ignored and the user returns to the list; only a non-empty
            // key reaches the service.
            if (string.IsNullOrEmpty(model.Key))
                return RedirectToAction("Index");

            _localization.AddOrUpdate(model.Key, model.Value);
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Search key or value       
        /// </summary>
        public IActionResult Search(string text, int page = 1)
        {
            // An empty search term shows the unfiltered first page, because Index's page defaults
            // to 1.
            if (string.IsNullOrEmpty(text))
                return RedirectToAction("Index");

            // Key, value and term are all lowercased, so "Save" matches "save" in either field;
            // the filtered set is then paged.
            var model = new StringsModel
            {
                Strings = _localization.GetResources()
                    .Where(x => x.Key.ToLower().Contains(text.ToLower()) || x.Value.ToLower().Contains(text.ToLower()))
                    .GetPaged(page, 10)
            };

            return View("Index", model);
        }

        /// <summary>
        /// Remove resource   
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public IActionResult Remove(int id)
        {
            // Removal is by numeric id, not by key, and the list then reloads at page 1.
            _localization.Remove(id);
            return RedirectToAction("Index");
        }
    }
}
