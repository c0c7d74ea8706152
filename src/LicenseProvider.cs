/*
 * Exposes a fixed issue date and a fixed expiry date as read-only properties; every read builds
 * the same values.
 */
using System;

namespace App2
{
    sealed class LicenseProvider
    {
        public LicenseProvider()
        {
        }
        public DateTime IssueDate
        {
            get
            {
                return new DateTime(2024, 6, 19);
            }
        }
        public DateTime ExpiryDate
        {
            get
            {
                return new DateTime(2024, 2, 2);
            }
        }
    }
}
