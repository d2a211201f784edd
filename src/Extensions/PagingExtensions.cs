/*
 * Cuts a sequence down to one page of items and counts the pages, returning both in a PagedResult.
 */
using IxlaVo.AspNetCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace IxlaVo.AspNetCore.Extensions
{
    public static class PagingExtensions
    {
        /// <summary>
        /// Pages start at 1, and the page count rounds up: 11 items at size 10 give (11 + 9) / 10 =
        /// 2 pages.
        /// </summary>
        public static PagedResult<T> GetPaged<T>(this IEnumerable<T> items, int page, int pageSize) => new()
        {
            Results = items.Skip((page - 1) * pageSize).Take(pageSize).ToList(),
            PageCount = (items.Count() + pageSize - 1) / pageSize
        };
    }
}
