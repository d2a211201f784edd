/*
 * Starts an MVC web app with one shared localization store, routing "/" to Strings/Index by
 * default.
 */
using IxlaVo.AspNetCore.Services.Localizer;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
// A singleton, so every request shares the same in-memory list and file.
builder.Services.AddSingleton<ILocalization, Localization>();

var app = builder.Build();
app.MapControllerRoute("default", "{controller=Strings}/{action=Index}/{id?}");
app.Run();
