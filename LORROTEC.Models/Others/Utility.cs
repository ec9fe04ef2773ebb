/*
 * Static holder for one PermanentSettings instance, shared across the process and null until some
 * code assigns it.
 */
using LORROTEC.Models.Models.Options;

namespace LORROTEC.Models.Others
{
    public static class Utility
    {
        public static PermanentSettings permanentSettings { get; set; }
    }
}
