// Build constants: the product name used in paths and texts, the version compared with the
// service's latest print client version, and the printer driver's registration passed on by /i
// (left empty: no key is made here).
namespace ZalvaRo
{
    public static class buildDetails
    {
        public const string APP_NAME = "rennovio";
        public const string VERSION_NUMBER = "1.0.0.0";
        public const string NOVA_LIC_NAME = "";
        public const string NOVA_LIC_KEY = "";
    }
}
