// Imported by FrmBookedBooks.cs; it holds nothing that screen uses.
namespace ValroRa.Classes.CCR
{
}
