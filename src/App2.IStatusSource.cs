/*
 * Contract that status sources add on top of IDataSource; callers depend only on these member
 * signatures.
 */
using System;

namespace App2
{
    interface IStatusSource : IDataSource
    {
        bool IsReady2();

        bool IsActive();

        /// <summary>
        /// Callers that omit the argument pass false.
        /// </summary>
        bool Apply(bool value = false);

        bool HasKey(string key);

        bool IsValid();

        bool Remove(string key);

        string Title { get; set; }

        bool IsExpired(DateTime date);

        bool CanUseSlot(int slot);

        bool Release(int slot);

        string Describe();
    }
}
