/*
 * Read-only properties expose step counts and status text, and each kind of change gets its own
 * parameterless event for subscribers.
 */
using System;

using log4net;

namespace App2 {
    /// <summary>
    /// Being internal, the contract can be implemented and consumed only within its own assembly.
    /// </summary>
    internal interface IProgressReporter {
        string Title { get; }

        int Total { get; }

        int Current { get; }

        bool Indeterminate { get; }

        string CurrentText { get; }

        void Cancel();

        void Reset();

        event System.EventHandler ProgressChanged;

        event System.EventHandler ProgressIndeterminateChanged;

        event System.EventHandler ProgressTotalChanged;

        event System.EventHandler Complete;
    }

}
