/*
 * Groups street, city, region and postal code strings in one value.
 */
using System.Runtime.InteropServices;

namespace App.SqlStatementParts {
[StructLayout(LayoutKind.Auto)]
internal struct AddressParts {
public string Street;
public string City;
public string Region;
public string PostalCode;
}
}
