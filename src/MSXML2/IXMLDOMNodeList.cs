/*
 * COM view of an MSXML node list, the result of selectNodes, with indexed access, a count and
 * enumeration. HrDataHelper uses all three ways to walk XPath results.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSXML2
{
    [CompilerGenerated]
    [TypeIdentifier]
    [Guid("2933BF82-7B36-11D2-B20E-00C04F983E60")]
    [ComImport]
    public interface IXMLDOMNodeList : IEnumerable
    {
        /// <summary>
        /// Zero-based index, used in HrDataHelper as [0] for a first match and [index] for
        /// positional pairing.
        /// </summary>
        [IndexerName("item")]
        [DispId(0)]
        IXMLDOMNode this[[In] int index]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(74)]
        int length
        {
            [DispId(74)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard new-enum id. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, which lets foreach walk the list as Usunzdarzenie
        /// does.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
