/*
 * Turns on request localization, with English as the default culture and German also supported.
 */
using Microsoft.AspNetCore.Builder;

namespace IxlaVo.AspNetCore.Middlewares
{
    public class LocalizationPipeline
    {
        public void Configure(IApplicationBuilder app)
        {
            app.UseRequestLocalization("en", "de");
        }
    }
}
