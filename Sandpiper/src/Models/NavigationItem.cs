namespace Sandpiper.Models
{
    /// <summary>
    /// One entry of the side menu.
    /// </summary>
    public class NavigationItem
    {
        public string DisplayName { get; set; }
        public string Icon { get; set; }
        public string FontName { get; set; }
        public object Color { get; set; }
        public string NavigationPath { get; set; }
    }
}
