/*
 * Error page model; the request id is shown only when non-empty.
 */
using System;

namespace IxlaVo.AspNetCore.SmartAdmin.Models
{
    public class ErrorViewModel
    {
        public string RequestId { get; set; }

        public bool ShowRequestId => !String.IsNullOrEmpty(RequestId);
    }
}
