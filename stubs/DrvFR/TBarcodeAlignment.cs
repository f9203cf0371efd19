// Stand-in for the Shtrih-M driver (DrvFR): alignment of a 2D barcode, in the codes the wrapper sends.
namespace DrvFR
{
	public enum TBarcodeAlignment
	{
		Right = 0,
		Left = 1,
		Center = 2,
	}
}
