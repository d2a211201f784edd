/*
 * Gives MVC controllers a lowercase two-letter language code taken from the current request's
 * culture feature, computed once per controller instance.
 */
using IxlaVo.AspNetCore.Interfaces;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;

namespace IxlaVo.AspNetCore.SmartAdmin.Controllers
{    
    public class BaseController : Controller, IModuleController
    {
        private string _currentLanguage;
        public string CurrentLanguage
        {
            get
            {
                // The value is built on first read and cached; an empty cached value is rebuilt. A
                // request culture of de-CH yields "de".
                if (string.IsNullOrEmpty(_currentLanguage))
                {
                    var requestCulture = HttpContext.Features.Get<IRequestCultureFeature>();
                    _currentLanguage = requestCulture.RequestCulture.Culture.TwoLetterISOLanguageName.ToLower();
                }
                return _currentLanguage;
            }
        }
    }
}
