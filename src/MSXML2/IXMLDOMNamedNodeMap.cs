/*
 * COM view of an MSXML attribute collection, bound by its interface GUID. getNamedItem returns the
 * attribute node with the given name, and HrDataHelper reads its text for begin, end and guid.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSXML2
{
    [CompilerGenerated]
    [TypeIdentifier]
    [Guid("2933BF83-7B36-11D2-B20E-00C04F983E60")]
    [DefaultMember("item")]
    [ComImport]
    public interface IXMLDOMNamedNodeMap : IEnumerable
    {
        [DispId(83)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode getNamedItem([In][MarshalAs(UnmanagedType.BStr)] string name);
    }
}
