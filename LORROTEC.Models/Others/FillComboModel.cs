/*
 * Minimal code and name pair with two string properties and no logic.
 */
namespace LORROTEC.Models.Others
{
    public class FillComboModel
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
