/*
 * Day values for InicjalizacjaKalendarza: 1 to 7 are single days in sequence and 0 is
 * BravaDexPierwszyDzienOkresu. HrDataHelper passes only BravaDexPoniedzialek.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Scheduling
{
    [CompilerGenerated]
    [TypeIdentifier("f5f745a7-ca87-42c7-a7f8-ae1a97980a79", "bravaDex.BravaDexDzienTygodnia")]
    public enum BravaDexDzienTygodnia
    {
        BravaDexPierwszyDzienOkresu = 0,

        BravaDexPoniedzialek = 1,

        BravaDexWtorek = 2,

        BravaDexSroda = 3,

        BravaDexCzwartek = 4,

        BravaDexPiatek = 5,

        BravaDexSobota = 6,

        BravaDexNiedziela = 7
    }
}
