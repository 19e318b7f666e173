/*
 * Enum of day offsets, marked for COM interop type equivalence.
 */
namespace Scheduling
{
  using System.Runtime.InteropServices;

  [TypeIdentifier("f5f745a7-ca87-42c7-a7f8-ae1a97980a79", "bravaDex.BravaDexGodziny")]
  public enum HourOffset
  {
    FromPreviousDay = 1,
    /// <summary>
    /// Zero, so this is the default value of an unassigned HourOffset.
    /// </summary>
    FromCurrentDay = 0,
    FromNextDay = 2,
    FromNextDayAll = 3
  }
}
