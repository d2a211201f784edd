using IxlaVo.AspNetCore.Models;

namespace IxlaVo.AspNetCore.SmartAdmin.Models
{
    /// <summary>
    /// View model shared by the Index and Search views.
    /// </summary>
    public class StringsModel
    {
        /// <summary>
        /// Paging container for Strings
        /// </summary>
        public PagedResult<Extensions.Localization.Resource> Strings { get; set; }
    }   
}
