namespace BarcodeScaner
{
}
