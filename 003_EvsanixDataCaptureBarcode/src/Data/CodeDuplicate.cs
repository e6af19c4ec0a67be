/*
 * Named duplicate-filter values; both are negative, so they cannot collide with a real positive
 * time window.
 */
using System;

namespace Evsanix.DataCapture.Barcode.Data
{
    public static class CodeDuplicate
    {
        public static TimeSpan ReportDataAndSymbologyOnlyOnce => TimeSpan.FromSeconds(-1);

        public static TimeSpan DefaultDuplicateFilter => TimeSpan.FromSeconds(-2);
    }
}
