/*
 * COM view of an MSXML DOM node that exposes its attributes, its text and XPath queries. Each
 * DispId is the dispatch id the call goes through. HrDataHelper reads every imported value through
 * text and finds nodes through selectNodes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSXML2
{
    [CompilerGenerated]
    [TypeIdentifier]
    [Guid("2933BF80-7B36-11D2-B20E-00C04F983E60")]
    [ComImport]
    public interface IXMLDOMNode
    {
        [DispId(12)]
        IXMLDOMNamedNodeMap attributes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(24)]
        string text
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(24)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(24)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// queryString is an XPath expression such as //dictionary//calendar. The result lists the
        /// matching nodes in document order and may be empty.
        /// </summary>
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IXMLDOMNodeList selectNodes([In][MarshalAs(UnmanagedType.BStr)] string queryString);
    }
}
