namespace GposPrintControlCode;

// ESC/POS control codes; every byte < 0x80 since lines are sent as UTF-8
public static class PrintCode
{
    public static string resetPrinter = "\u001B@";
    public static string leftAlign = "\u001Ba\u0000";
    public static string centerAlign = "\u001Ba\u0001";
    public static string rightAlign = "\u001Ba\u0002";
    public static string setCharSize1 = "\u001D!\u0000";
    public static string setCharSize2 = "\u001D!\u0001";
    public static string setCharSize4 = "\u001D!\u0011";
    public static string setHRI2 = "\u001DH\u0002";
    public static string lineFeed = "\n";
    public static string autoCut = "\u001DVA\u0000";
    public static string doubleStrikeModeOn = "\u001BG\u0001";
    public static string doubleStrikeModeOff = "\u001BG\u0000";

    /// <summary>
    /// The height goes out as one character, so keep it below 128 to stay one UTF-8 byte. The
    /// barcode below likewise sends data.Length + 2 as its length byte, counting "{B": "A123" gives
    /// 6.
    /// </summary>
    public static string setBarCodeHeight(int height) => "\u001Dh" + (char)height;

    // GS k 73 n {B data: Code128 subset B
    public static string GetBarCode128BString(string data) => "\u001Dk\u0049" + (char)(data.Length + 2) + "{B" + data;
}
