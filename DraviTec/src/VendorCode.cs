/// <summary>
/// Holds one public constant string, strVendorCode, for the whole program.
/// </summary>
public class VendorCode
{
    public const string strVendorCode = "YOUR_VENDOR_CODE";

}
