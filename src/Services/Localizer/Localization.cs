/*
 * Keeps localized strings in a list loaded from strings.json under the content root, exposing only
 * those whose language matches the current culture. Every add, update or remove rewrites the whole
 * file from the list.
 */
using IxlaVo.AspNetCore.Extensions.Localization;
using Microsoft.Extensions.Hosting;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace IxlaVo.AspNetCore.Services.Localizer
{
    public interface ILocalization
    {
        IEnumerable<Resource> GetResources();
        void AddOrUpdate(string key, string value);
        void Remove(int id);
    }

    public class Localization : ILocalization
    {
        private readonly string _path;
        private readonly List<Resource> _resources;

        public Localization(IHostEnvironment environment)
        {
            _path = Path.Combine(environment.ContentRootPath, "strings.json");
            // A missing file gives an empty list.
            _resources = File.Exists(_path) ? JsonSerializer.Deserialize<List<Resource>>(File.ReadAllText(_path)) : [];
        }

        /// <summary>
        /// Read on each access, so it follows the current request's culture, e.g. "de" for de-DE.
        /// </summary>
        private static string Language => CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

        public IEnumerable<Resource> GetResources() => _resources.Where(x => x.Language == Language);

        public void AddOrUpdate(string key, string value)
        {
            // Keys are looked up only in the current language, so each language can hold its own
            // entry for the same key.
            var resource = GetResources().FirstOrDefault(x => x.Key == key);
            if (resource == null)
                _resources.Add(resource = new Resource { Id = (_resources.LastOrDefault()?.Id ?? 0) + 1, Key = key, Language = Language });
            // A null value is stored as an empty string.
            resource.Value = value ?? "";
            Save();
        }

        public void Remove(int id)
        {
            // Matches by id across all languages.
            _resources.RemoveAll(x => x.Id == id);
            Save();
        }

        private void Save() => File.WriteAllText(_path, JsonSerializer.Serialize(_resources));
    }
}
