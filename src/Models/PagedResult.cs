/*
 * Carries one page of items together with the total page count.
 */
using System.Collections.Generic;

namespace IxlaVo.AspNetCore.Models
{
    public class PagedResult<T>
    {
        public IList<T> Results { get; set; }
        public int PageCount { get; set; }
    }
}
