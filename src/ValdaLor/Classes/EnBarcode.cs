namespace ValdaLor.Classes
{
    /// <summary>
    /// The barcode symbologies that Numeral.BarcodeValid checks, passed to it as int.
    /// </summary>
    public enum EnBarcode
    {
        EAN13,
        EAN8,
        Code128,
        Code128A,
        Code39,
        Code39Extended
    }
}
