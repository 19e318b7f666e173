/*
 * COM interface of a Scheduling company object, bound by its GUID. It gives access to employee,
 * time-pattern and work-type collections and to file imports. HrDataHelper calls these members on
 * application.WybranaFirma, narrows each collection with UstawWarunki, then takes the first match
 * by index.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MSXML2;

namespace Scheduling
{
    [CompilerGenerated]
    [TypeIdentifier]
    [Guid("0B32C67F-487F-45FD-B8A9-CB4BA9AE2AF0")]
    [ComImport]
    public interface IBravaDexFirma
    {
        /// <summary>
        /// Tryb and Rola are optional VARIANT arguments that callers may leave out. The connection
        /// comes back as a late-bound IDispatch object, not as a typed interface.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object GetADOConnection([In][Optional][MarshalAs(UnmanagedType.Struct)] object Tryb, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Rola);
        
        [DispId(19)]
        BravaDexPracownicy Pracownicy
        {
            [DispId(19)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }


        [DispId(24)]
        BravaDexWzorceCzasu WzorceCzasu
        {
            [DispId(24)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ImportZdarzenZPliku([In][MarshalAs(UnmanagedType.BStr)] string NazwaPliku);

        /// <summary>
        /// NazwaPliku is a file path sent as a BSTR, and the component reads the file itself.
        /// HrDataHelper always passes true for WZamknietyOkres.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ImportDanychKadrowychZPliku([In][MarshalAs(UnmanagedType.BStr)] string NazwaPliku, [In] bool WZamknietyOkres);

        [DispId(34)]
        BravaDexRodzajeCzasuPracy RodzajeCzasuPracy
        {
            [DispId(34)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }
}
