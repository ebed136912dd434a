namespace DraviTec
{
    /// <summary>
    /// Ids of texts in Language.txt that the code names (MainWindow.LanguageConverter.Convert).
    /// </summary>
    public enum EDISPLAYITEM
    {
        eScanRefScan = 24,
        eScanObjScan = 25,
        eScanFootshapeScan = 27,
        eNextTab = 30,
        eDOE_TabName = 64,
        eSaveToFlow = 122,
        eLength = 150,
        eWidth = 151,
        eHeight = 152,
        eAngle = 153,
        eGirth = 154,
        eArchHeight = 155,
        eArchIndex = 156,
        eShoeSize = 158,
        eMVI = 159,
        eLAA = 160,
        eHeelAngle = 161
    }
}
