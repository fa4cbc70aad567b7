/*
 * Holds status message texts with English defaults; BaseConfig's Current gives the one shared
 * instance.
 */
namespace Obsalin
{
    public class UiTexts : Sunny.UI.BaseConfig<UiTexts>
    {
        public string GetDetail { get; set; } = "Getting detail";
        public string DetailDataNotFound { get; set; } = "Detail data not found";
        public string DuplicateData { get; set; } = "Duplicate data";
        public string Completed { get; set; } = "Completed";
    }
}
