// Stand-in for the setting numbers and values of the scanner device SDK, as the program passes them to
// LSR_SDK.SetSetting.
namespace XPOD.Core
{
    public enum TECHNICAL_SETTING
    {
        eScanMode = 5,
        eAnalyze_ON_OFF = 6,
        eQR_Select = 15,
        eShoSelect_ON_OFF = 16
    }

    public enum SCAN_MODE
    {
        eBAREFOOT_MODE,
        eWHITE_TEXTILE_MODE,
        eFOOT_SHAPE_MODE,
        eLAST_MODE,
        eFOAM_MODE
    }

    public enum TSHOESIZESCAN_VERSION
    {
        eVERSION1,
        eVERSION2
    }
}
