/*
 * Menu entry record that refers to a parent by the integer ParentId. It carries captions, a URL,
 * assembly and class names, an icon as bytes, flags and ordering integers.
 */
namespace LORROTEC.Models.Models.Options
{
    public class MenuDetails
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string MenuCaption { get; set; }
        public int ParentId { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public byte[] Icon { get; set; }
        public bool IsDialog { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Position, FilterOneOrder and FilterTwoOrder are plain integers with no uniqueness rule
        /// here, so equal values are possible.
        /// </summary>
        public int Position { get; set; }
        public string MenuUrl { get; set; }
        public bool IsFavorite { get; set; }
        public bool IsFavorite2 { get; set; }
        public string LocalCaption { get; set; }
        public int FilterOneOrder { get; set; }
        public int FilterTwoOrder { get; set; }
    }
}
