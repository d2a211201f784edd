/*
 * Holds one localized string: numeric id, lookup key, text value and two-letter language code.
 */
namespace IxlaVo.AspNetCore.Extensions.Localization
{
    public class Resource
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string Language { get; set; }
    }
}
