/*
 * Keeps one lazily built, process-wide Preferences object of type T; the first read of Instance
 * creates it under a lock, so threads that race on that first read share one instance.
 */
using System;

namespace RapidStreams
{
    /// <summary>
    /// Generic implementation of the singleton class
    /// </summary>
    public sealed class ApplicationInfo<T> where T : new()
    {
        private ApplicationInfo() {
            this.Preferences = new T();
        }

        public static ApplicationInfo<T> Instance {
            get {
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        // Checked again inside the lock so that a thread waiting on SyncRoot does
                        // not replace the instance another thread has just built.
                        if (_instance == null) {
                            _instance = new ApplicationInfo<T>();
                        }
                    }
                }
                return _instance;
            }
        }

        private static readonly Object SyncRoot = new Object();

        private static volatile ApplicationInfo<T> _instance;

        // Normal property
        public T Preferences { get; set; }
    }
}
